/*
 * Week-parity choices, each with a display label from DescriptionAttribute.
 */
using System;
using System.ComponentModel;


namespace Evrinia.SimpleVC.Model
{
    public enum VcTimeSDWeek
    {
        [Description("每周")]
        Non = 0,

        [Description("单周")]
        Single = 1,

        [Description("双周")]
        Double = 2
    }
}
