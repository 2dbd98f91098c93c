namespace Elite.galnoFen.App.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The program's images, from Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Elite.galnoFen.App.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap ButtonGain => (Bitmap)ResourceManager.GetObject("ButtonGain");
        internal static Bitmap ButtonGain1 => (Bitmap)ResourceManager.GetObject("ButtonGain1");
        internal static Bitmap ButtonNoise => (Bitmap)ResourceManager.GetObject("ButtonNoise");
        internal static Bitmap ButtonNoise1 => (Bitmap)ResourceManager.GetObject("ButtonNoise1");
        internal static Bitmap ButtonRTA2 => (Bitmap)ResourceManager.GetObject("ButtonRTA2");
        internal static Bitmap ButtonRTA3 => (Bitmap)ResourceManager.GetObject("ButtonRTA3");
        internal static Bitmap ButtonRTA4 => (Bitmap)ResourceManager.GetObject("ButtonRTA4");
        internal static Bitmap ButtonSPL2 => (Bitmap)ResourceManager.GetObject("ButtonSPL2");
        internal static Bitmap ButtonSPL3 => (Bitmap)ResourceManager.GetObject("ButtonSPL3");
        internal static Bitmap ButtonSPL4 => (Bitmap)ResourceManager.GetObject("ButtonSPL4");
        internal static Bitmap ButtonTF2 => (Bitmap)ResourceManager.GetObject("ButtonTF2");
        internal static Bitmap ButtonTF3 => (Bitmap)ResourceManager.GetObject("ButtonTF3");
        internal static Bitmap ButtonTF4 => (Bitmap)ResourceManager.GetObject("ButtonTF4");
        internal static Bitmap Frame_2x => (Bitmap)ResourceManager.GetObject("Frame_2x");
        internal static Bitmap ISTable => (Bitmap)ResourceManager.GetObject("ISTable");
        internal static Bitmap Maximize_1 => (Bitmap)ResourceManager.GetObject("Maximize_1");
        internal static Bitmap NoiseTable => (Bitmap)ResourceManager.GetObject("NoiseTable");
        internal static Bitmap PageAAMeasureBackground => (Bitmap)ResourceManager.GetObject("PageAAMeasureBackground");
        internal static Bitmap PageAAMeasureBackgroundNew => (Bitmap)ResourceManager.GetObject("PageAAMeasureBackgroundNew");
        internal static Bitmap Refresh => (Bitmap)ResourceManager.GetObject("Refresh");
        internal static Bitmap ReverbTable => (Bitmap)ResourceManager.GetObject("ReverbTable");
        internal static Bitmap SSQE1 => (Bitmap)ResourceManager.GetObject("SSQE1");
        internal static Bitmap SSQE2 => (Bitmap)ResourceManager.GetObject("SSQE2");
        internal static Bitmap SSQE3 => (Bitmap)ResourceManager.GetObject("SSQE3");
        internal static Bitmap SSQE4 => (Bitmap)ResourceManager.GetObject("SSQE4");
        internal static Bitmap SSQE5 => (Bitmap)ResourceManager.GetObject("SSQE5");
        internal static Bitmap SSQE6 => (Bitmap)ResourceManager.GetObject("SSQE6");
        internal static Bitmap SSQECheck => (Bitmap)ResourceManager.GetObject("SSQECheck");
        internal static Bitmap SSQECheck1 => (Bitmap)ResourceManager.GetObject("SSQECheck1");
        internal static Bitmap SSQECreate => (Bitmap)ResourceManager.GetObject("SSQECreate");
        internal static Bitmap SSQELoad => (Bitmap)ResourceManager.GetObject("SSQELoad");
        internal static Bitmap btnChannelSetting => (Bitmap)ResourceManager.GetObject("btnChannelSetting");
        internal static Bitmap btnMaterialMeasure => (Bitmap)ResourceManager.GetObject("btnMaterialMeasure");
        internal static Bitmap btnMaterialMeasure1 => (Bitmap)ResourceManager.GetObject("btnMaterialMeasure1");
        internal static Bitmap btnParamSetting => (Bitmap)ResourceManager.GetObject("btnParamSetting");
        internal static Bitmap btnRT => (Bitmap)ResourceManager.GetObject("btnRT");
        internal static Bitmap btnRT1 => (Bitmap)ResourceManager.GetObject("btnRT1");
        internal static Bitmap btnSSQE_Clicked => (Bitmap)ResourceManager.GetObject("btnSSQE_Clicked");
        internal static Bitmap btnSSQE_Normal => (Bitmap)ResourceManager.GetObject("btnSSQE_Normal");
        internal static Bitmap btnSSQE_Son_Clicked => (Bitmap)ResourceManager.GetObject("btnSSQE_Son_Clicked");
        internal static Bitmap btnSSQE_Son_Normal => (Bitmap)ResourceManager.GetObject("btnSSQE_Son_Normal");
        internal static Bitmap btnSpaceMeasure => (Bitmap)ResourceManager.GetObject("btnSpaceMeasure");
        internal static Bitmap btnSpaceMeasure1 => (Bitmap)ResourceManager.GetObject("btnSpaceMeasure1");
        internal static Bitmap btnStartTF => (Bitmap)ResourceManager.GetObject("btnStartTF");
        internal static Bitmap btnStopTF => (Bitmap)ResourceManager.GetObject("btnStopTF");
        internal static Bitmap btnTHD => (Bitmap)ResourceManager.GetObject("btnTHD");
        internal static Bitmap btnTHD1 => (Bitmap)ResourceManager.GetObject("btnTHD1");
        internal static Bitmap buildSound => (Bitmap)ResourceManager.GetObject("buildSound");
        internal static Bitmap buildSoundBackground => (Bitmap)ResourceManager.GetObject("buildSoundBackground");
        internal static Bitmap close_home => (Bitmap)ResourceManager.GetObject("close_home");
        internal static Bitmap configuration => (Bitmap)ResourceManager.GetObject("configuration");
        internal static Bitmap diseye => (Bitmap)ResourceManager.GetObject("diseye");
        internal static Bitmap electronSound => (Bitmap)ResourceManager.GetObject("electronSound");
        internal static Bitmap electronSoundBackground => (Bitmap)ResourceManager.GetObject("electronSoundBackground");
        internal static Bitmap fileIcon => (Bitmap)ResourceManager.GetObject("fileIcon");
        internal static Bitmap fileImage => (Bitmap)ResourceManager.GetObject("fileImage");
        internal static Bitmap home1 => (Bitmap)ResourceManager.GetObject("home1");
        internal static Bitmap maximum => (Bitmap)ResourceManager.GetObject("maximum");
        internal static Bitmap minisize => (Bitmap)ResourceManager.GetObject("minisize");
        internal static Bitmap photo_Cyan => (Bitmap)ResourceManager.GetObject("photo_Cyan");
        internal static Bitmap photo_Green1 => (Bitmap)ResourceManager.GetObject("photo_Green1");
        internal static Bitmap photo_Orange => (Bitmap)ResourceManager.GetObject("photo_Orange");
        internal static Bitmap photo_Pink => (Bitmap)ResourceManager.GetObject("photo_Pink");
        internal static Bitmap photo_Red => (Bitmap)ResourceManager.GetObject("photo_Red");
        internal static Bitmap photo_Sky => (Bitmap)ResourceManager.GetObject("photo_Sky");
        internal static Bitmap saveIcon => (Bitmap)ResourceManager.GetObject("saveIcon");
        internal static Bitmap saveIcon2 => (Bitmap)ResourceManager.GetObject("saveIcon2");
        internal static Bitmap siCollapse => (Bitmap)ResourceManager.GetObject("siCollapse");
        internal static Bitmap siExpand => (Bitmap)ResourceManager.GetObject("siExpand");
        internal static Bitmap si_normal => (Bitmap)ResourceManager.GetObject("si_normal");
        internal static Bitmap si_normal_selected => (Bitmap)ResourceManager.GetObject("si_normal_selected");
        internal static Bitmap tfCurIcon => (Bitmap)ResourceManager.GetObject("tfCurIcon");
        internal static Bitmap 三角3 => (Bitmap)ResourceManager.GetObject("三角3");
        internal static Bitmap 三角下拉 => (Bitmap)ResourceManager.GetObject("三角下拉");
        internal static Bitmap 主观评价 => (Bitmap)ResourceManager.GetObject("主观评价");
        internal static Bitmap 停止 => (Bitmap)ResourceManager.GetObject("停止");
        internal static Bitmap 客观评价 => (Bitmap)ResourceManager.GetObject("客观评价");
        internal static Bitmap 客观评价音箱完成 => (Bitmap)ResourceManager.GetObject("客观评价音箱完成");
        internal static Bitmap 客观评价音箱普通 => (Bitmap)ResourceManager.GetObject("客观评价音箱普通");
        internal static Bitmap 指向性测量 => (Bitmap)ResourceManager.GetObject("指向性测量");
        internal static Bitmap 指向性测量1 => (Bitmap)ResourceManager.GetObject("指向性测量1");
        internal static Bitmap 红点 => (Bitmap)ResourceManager.GetObject("红点");
        internal static Bitmap 设置 => (Bitmap)ResourceManager.GetObject("设置");
        internal static Bitmap 话筒测量 => (Bitmap)ResourceManager.GetObject("话筒测量");
        internal static Bitmap 话筒测量_2 => (Bitmap)ResourceManager.GetObject("话筒测量_2");
        internal static Bitmap 音量条 => (Bitmap)ResourceManager.GetObject("音量条");
        internal static Bitmap 文件 => (Bitmap)ResourceManager.GetObject("文件");
    }
}
