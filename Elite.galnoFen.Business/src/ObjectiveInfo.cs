/*
 * Holds objective-test output: point lists for impulse response and THD, flags saying whether each
 * is shown, and an untyped Hashtable of objective items. Both point lists start null, so check
 * them before use.
 */
using System.Collections;
using System.Collections.Generic;

namespace Elite.galnoFen.Business
{
    public class ObjectiveInfo
    {
        //脉冲响应的数据点
        public List<System.Drawing.PointF> Response = null;

        //系统THD的数据点
        public List<System.Drawing.PointF> Thd = null;

        // 客观测试结果脉冲响应是否需要显示
        public bool isResponse = false;

        // 客观测试结果THD是否需要显示
        public bool isTHD = false;

        // 客观评价项目
        public Hashtable O_Item = new Hashtable();
    }
}
