using TorsaRen.Extend;
using TorsaRen.Framework;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace TorsaRen.BizStruts.AuthorityTreeRoleGroup
{
    /// <summary>
    /// One table per closed type T: public static integer fields of T and of its public nested
    /// classes, at any depth, are authorization Ids mapped to the role groups declared on each
    /// field and on the classes that enclose it.
    /// </summary>
    public static class AuthorityTreeRoleGroupMng<T>
    {
        /// <summary>
        /// Runs once per T on first use; an exception thrown here surfaces as
        /// TypeInitializationException and the type stays unusable.
        /// </summary>
        static AuthorityTreeRoleGroupMng()
        {
            Dictionary<int, IList<string>> roleGroupDict = new Dictionary<int, IList<string>>();
            // 合并所有具有的角色组
            LoadRoleGroupAttribute(typeof(T), GetRoleGroupAttribute(typeof(T)), roleGroupDict);
            RoleGroupDict = roleGroupDict;
        }

        /// <summary>
        /// 授权项Id写入角色组
        /// </summary>
        static IDictionary<int, IList<string>> RoleGroupDict { get; set; }

        static void LoadRoleGroupAttribute(Type type, IList<string> parentRoleGroup, IDictionary<int, IList<string>> roleGroupDict)
        {
            Debug.Assert(roleGroupDict != null);

            //读取内部字段
            FieldInfo[] subFields = type.GetFields(BindingFlags.Static | BindingFlags.Public);
            foreach (FieldInfo fieldInfo in subFields)
            {
                // Only int, short and long fields count as Ids; fields of any other type are
                // ignored.
                if (fieldInfo.FieldType == typeof(int) || fieldInfo.FieldType == typeof(short) || fieldInfo.FieldType == typeof(long))
                {
                    // A long outside the int range makes Convert.ToInt32 throw OverflowException.
                    int i = Convert.ToInt32(fieldInfo.GetValue(null));
                    // Ids must be nonzero and unique across the whole nested tree, not just within
                    // one class.
                    if (i == 0)
                        throw new Exception("Id不可以为0");

                    IList<string> roleGroup = GetRoleGroupAttribute(fieldInfo);
                    if (roleGroupDict.ContainsKey(i))
                        throw new Exception("重复的Id: " + i);

                    roleGroup.Append(parentRoleGroup);

                    roleGroupDict.Add(i, roleGroup);
                }
            }

            //读取子类型
            Type[] nestedType = type.GetNestedTypes(BindingFlags.Public);
            foreach (Type t in nestedType)
            {
                // Nested structs, interfaces and enums are skipped; only classes are walked.
                if (t.IsClass)
                {
                    IList<string> thisLevelRoleGroup = GetRoleGroupAttribute(t);
                    thisLevelRoleGroup.Append(parentRoleGroup);
                    LoadRoleGroupAttribute(t, thisLevelRoleGroup, roleGroupDict);
                }
            }
        }

        /// <summary>
        /// 读取类型上的角色组
        /// </summary>
        static IList<string> GetRoleGroupAttribute(Type type)
        {
            IList<string> rst = new List<string>();
            //inherit == false, 继承的属性不获取,只获取本身的属性
            object[] allAttrs = type.GetCustomAttributes(false);
            foreach (Attribute a in allAttrs)
                if (a is RoleGroupAttribute)
                    rst.Add((a as RoleGroupAttribute).RoleGroupName);
            return rst;
        }

        static IList<string> GetRoleGroupAttribute(FieldInfo fieldInfo)
        {
            IList<string> rst = new List<string>();
            //inherit == false, 继承的属性不获取,只获取本身的属性
            object[] allAttrs = fieldInfo.GetCustomAttributes(false);
            foreach (Attribute a in allAttrs)
                if (a is RoleGroupAttribute)
                    rst.Add((a as RoleGroupAttribute).RoleGroupName);
            return rst;
        }

        /// <summary>
        /// 有没有指定的角色
        /// </summary>
        public static bool HasRoleGroup(int authority, String roleGroup)
        {
            IList<string> rgList = null;
            // An Id that is not in the table is never granted.
            if (!RoleGroupDict.TryGetValue(authority, out rgList))
                return false;
            // An Id with no role group attribute, on itself or an enclosing class, is open to every
            // role group.
            if (rgList == null || rgList.Count == 0)
                return true;
            // The match is exact and case-sensitive.
            foreach (String s in rgList)
                if (s == roleGroup)
                    return true;
            return false;
        }
    }
}
