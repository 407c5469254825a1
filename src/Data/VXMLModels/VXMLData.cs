/*
 * Process-wide key-value store for call data, created lazily as a singleton. Every key gets a
 * "session." prefix, and component data adds the flow id as a further segment, so
 * setComponentData("Main", "choice", 1) stores under "session.Main.choice". Reads and writes take
 * the same lock as the instance getter.
 */
using System;
using System.Collections.Generic;

namespace VXMLCoreLibrary.Data.VXMLModels
{
    public class VXMLData
    {
        private static VXMLData instance = null;
        private static object syncLock = new object();
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(VXMLData));

        public static VXMLData Instance
        {
            get
            {
                lock (syncLock)   //在方法中请求锁对象
                {
                    if (instance == null)
                    {
                        instance = new VXMLData();
                    }
                    return instance;

                }
            }
        }

        private Dictionary<string, Object> vxmldata = new Dictionary<string, Object>();
        private VXMLData() { }
        /// <summary>
        /// Takes a full key; an unset key throws KeyNotFoundException.
        /// </summary>
        public Object getData(string dataname)
        {
            lock (syncLock)
            {
                return vxmldata[dataname];
            }
        }
        public Object getSessionData(string dataname)
        {
            string data_name = "session." + dataname;
            return getData(data_name);
        }
        public Object getComponentData(string flowId, string dataname)
        {
            string data_id = flowId + "." + dataname;
            return getSessionData(data_id);
        }
        /// <summary>
        /// Replaces any existing value; the debug log line is written after the lock is released.
        /// </summary>
        public void setSessionData(string dataname, Object datavalue)
        {
            string data_name = "session." + dataname;
            lock (syncLock)
            {
                if (vxmldata.ContainsKey(data_name))
                {
                    vxmldata.Remove(data_name);
                }
                vxmldata.Add(data_name, datavalue);
            }
            log.Debug($"set session.{dataname} = {datavalue}");
        }
        public void setComponentData(string flowId, string dataname, Object datavalue)
        {
            string data_id = flowId + "." + dataname;
            setSessionData(data_id, datavalue);
        }
        
    }
}
