namespace Elite.galnoFen.Business.Vo
{
    /// <summary>
    /// deadlineDay is 30 unless set. AmountTotal is an int, matching UserInfo.AmountTotal.
    /// </summary>
    public class WechatPayCreateOrderVo
    {
        /// <summary>
        /// 支付URL
        /// </summary>
        public string QrcodeUrl { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string OutTradeNo { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public int AmountTotal { get; set; }

        //试听期限
        public int deadlineDay { get; set; } = 30;
    }
}
