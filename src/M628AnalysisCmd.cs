/*
 * Parses device replies by splitting on the markers "##" and "**", dropping empty pieces and
 * keeping all pieces except the first and last; both methods do exactly this. For example
 * "H##x**T" splits into H, x, T and yields x, but "H##x**" splits into H and x and yields an empty
 * list. Input without both markers also yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ScreenControl
{
    public class M628AnalysisCmd
    {
        //获取摄像头相关信息的方法
        public static List<string> GetCameraInfo(string str)
        {
            List<string> list = new List<string>();
            if (str.Contains("##") && str.Contains("**"))
            {
                string[] str_temp = str.Split(new string[] { "##", "**" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 1; i < str_temp.Length - 1; i++)
                {
                    list.Add(str_temp[i]);
                }
            }
            return list;
        }
        //添加摄像头的命令解析
        public static List<string> GetAddCameraInfo(string str)
        {
            List<string> list = new List<string>();
            if (str.Contains("##") && str.Contains("**"))
            {
                string[] str_temp = str.Split(new string[] { "##", "**" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 1; i < str_temp.Length -1; i++)
                {
                    list.Add(str_temp[i]);
                }
            }
            return list;
        }
        public M628AnalysisCmd()
        { }
    }
}
