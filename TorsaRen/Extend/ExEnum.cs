/*
 * Turns enum values into display text taken from their DescriptionAttribute, and builds
 * value-and-text lists whose items show that text through KeyText.ToString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace TorsaRen.Extend {
    public static class ExEnum {
        /// <summary>
        /// 枚举值的 [Description] 文字，没有时为名称
        /// </summary>
        public static string GetDescription(this Enum value) {
            // ToString gives the member name. Undefined values such as 99 or combined flags such
            // as "A, B" match no field, so their ToString text is returned as is.
            FieldInfo f = value.GetType().GetField(value.ToString());
            if (f == null) {
                return value.ToString();
            }
            DescriptionAttribute a = Attribute.GetCustomAttribute(f, typeof(DescriptionAttribute)) as DescriptionAttribute;
            return a == null ? f.Name : a.Description;
        }

        /// <summary>
        /// 列出枚举的全部值及其说明
        /// </summary>
        public static List<KeyText<TEnum>> ListDescription<TEnum>(TEnum sample) {
            List<KeyText<TEnum>> list = new List<KeyText<TEnum>>();
            // Values come in the order Enum.GetValues returns them.
            foreach (TEnum v in Enum.GetValues(typeof(TEnum))) {
                // The value is cast through object because a generic TEnum cannot be cast to Enum
                // directly.
                list.Add(new KeyText<TEnum>(v, GetDescription((Enum)(object)v)));
            }
            return list;
        }
    }
}
