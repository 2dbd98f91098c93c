/*
 * One objective item: index, name, string value and a checked flag.
 */
using System;

namespace Elite.galnoFen.Business
{
    public class SSQE_O_Item
    {
        public int Index = 0;
        public string Item = string.Empty;
        public string Value = string.Empty;
        public bool IsChecked = false;
    }
}
