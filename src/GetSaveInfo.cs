using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ScreenControl
{
    /// <summary>
    /// What the program keeps between runs, in one XML file beside it: the reference board's MAC,
    /// the boards' places on the wall ("row-col", zero-based) and the cameras added to the board.
    /// </summary>
    public static class GetSaveInfo
    {
        private static readonly string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SaveInfo.xml");

        private static XElement Load()
        {
            return File.Exists(filePath) ? XElement.Load(filePath) : new XElement("SaveInfo");
        }

        //MAC地址
        public static string GetMAC()
        {
            return (string)Load().Element("Mac") ?? "";
        }

        public static void SaveMac(string mac)
        {
            XElement root = Load();
            root.SetElementValue("Mac", mac);
            root.Save(filePath);
        }

        public static void DelMac()
        {
            XElement root = Load();
            root.Elements("Mac").Remove();
            root.Save(filePath);
        }

        //板卡IP在墙上的位置，每项为 "ip!row-col"
        public static List<string> GetM628IP()
        {
            return Load().Elements("M628IP").Select(x => (string)x.Attribute("ip") + "!" + (string)x.Attribute("pos")).ToList();
        }

        public static void SaveM628IP(string ip, string pos)
        {
            XElement root = Load();
            root.Add(new XElement("M628IP", new XAttribute("ip", ip), new XAttribute("pos", pos)));
            root.Save(filePath);
        }

        public static void DelM628IP()
        {
            XElement root = Load();
            root.Elements("M628IP").Remove();
            root.Save(filePath);
        }

        /// <summary>
        /// Moves a saved IP to pos and returns true, or returns false when the IP has no entry.
        /// </summary>
        public static bool GetSaveIP(string ip, string pos)
        {
            XElement root = Load();
            XElement entry = root.Elements("M628IP").FirstOrDefault(x => (string)x.Attribute("ip") == ip);
            if (entry == null)
            {
                return false;
            }
            entry.SetAttributeValue("pos", pos);
            root.Save(filePath);
            return true;
        }

        //摄像头信息
        private static readonly string[] camFields = { "name", "ip", "port", "user", "password", "channel", "rtsp" };

        private static XElement FindCam(XElement root, string field, string value)
        {
            return root.Elements("Camera").FirstOrDefault(x => (string)x.Attribute(field) == value);
        }

        /// <summary>
        /// True when exactly count saved cameras carry this name.
        /// </summary>
        public static bool JudgeCamName(string name, int count)
        {
            return Load().Elements("Camera").Count(x => (string)x.Attribute("name") == name) == count;
        }

        /// <summary>
        /// Name, IP, port, user, password, channel and RTSP address; empty when none is saved.
        /// </summary>
        public static string[] GetCamInfo(string name)
        {
            XElement cam = FindCam(Load(), "name", name);
            return camFields.Select(f => cam == null ? "" : (string)cam.Attribute(f) ?? "").ToArray();
        }

        public static void AddCamInfo(string[] camInfo)
        {
            XElement root = Load();
            XElement cam = new XElement("Camera");
            for (int i = 0; i < 6; i++)
            {
                cam.SetAttributeValue(camFields[i], camInfo[i]);
            }
            root.Add(cam);
            root.Save(filePath);
        }

        public static void SaveCamRtsp(string name, string rtsp)
        {
            SetCamField("name", name, "rtsp", rtsp);
        }

        public static void SaveModifyInfo(string ip, string newName)
        {
            SetCamField("ip", ip, "name", newName);
        }

        private static void SetCamField(string keyField, string key, string field, string value)
        {
            XElement root = Load();
            XElement cam = FindCam(root, keyField, key);
            if (cam != null)
            {
                cam.SetAttributeValue(field, value);
                root.Save(filePath);
            }
        }
    }
}
