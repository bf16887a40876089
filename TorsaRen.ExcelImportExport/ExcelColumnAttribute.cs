/*
 * Property attributes that mark an Excel column with its title, read-only flag, ordering number
 * and default text; the Boolean variant adds the texts used for true and false.
 */
using System;

namespace TorsaRen.ExcelImportExport
{
    [System.AttributeUsage(AttributeTargets.Property,
                                 Inherited = true,
                                 AllowMultiple = false)]
    public class ExcelColumnAttribute : Attribute
    {
        public string Title { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Zero means unordered; the column manager then moves such columns behind every ordered
        /// one.
        /// </summary>
        public int Sequence { get; set; }

        public string DefaultValue { get; set; }
    }

    [System.AttributeUsage(AttributeTargets.Property,
                                 Inherited = true,
                                 AllowMultiple = false)]
    public class ExcelColumnBooleanAttribute : ExcelColumnAttribute
    {
        public string TrueString { get; set; }

        public string FalseString { get; set; }
    }
}
