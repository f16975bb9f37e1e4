using System;
using Microsoft.Win32;
namespace Setup
{
    class Registrys
    {
        public static int set(string name, string value)
        {
            string SubK = @"Software\\JavaSoft\\prefs";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SubK))
            {
                if (key != null)
                {
                    key.SetValue(name, value);
                    return 1;
                }
            }
            return 0;
        }
        /// <summary>
        /// 取值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string get(string name)
        {
            string SubK = @"Software\\JavaSoft\\prefs";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SubK))
            {
                if (key != null)
                {
                    string str = "";
                    try
                    {
                        str = key.GetValue(name).ToString();
                    }
                    catch (Exception)
                    {
                    }
                    return str;
                }
            }
            return "";
        }

        /// <summary>
        /// 判断是否存在某值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int Is(string name)
        {
            string SubK = @"Software\\JavaSoft\\prefs";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SubK))
            {
                if (key != null)
                {
                    try
                    {
                        Object str = key.GetValue(name);
                        if (str == null)
                        {
                            return 0;
                        }
                        return 1;
                    }
                    catch (Exception)
                    {
                    }
                    return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// 创建卸载控制键值
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int uninstall(string path)
        {
            try
            {
                string SubK = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\汇客收费系统";
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SubK))
                {
                    if (key != null)
                    {
                        key.SetValue("DisplayName", "汇客收费系统");
                        key.SetValue("DisplayVersion", "1.0.0");
                        key.SetValue("Publisher", "汇客收费系统");
                        key.SetValue("UninstallString", path + " /x {PRODUCT_CODE}");
                        key.SetValue("NoModify", 1);
                        key.SetValue("NoRepair", 1);
                        return 1;
                    }
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 0;
        }
    }
}
