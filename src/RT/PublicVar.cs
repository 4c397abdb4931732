using System;
using System.Collections.Generic;
using System.IO;

namespace RT
{
    /// <summary>
    /// The program's globals.
    /// </summary>
    public static class PublicVar
    {
        public static readonly string AppPath = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string dirLog = Path.Combine(AppPath, "Log") + Path.DirectorySeparatorChar;

        public static ClsLoggerWorker oLoggerWorker = null;
        public static ClsTimeWorker oTimeWorker = null;

        public static bool gbLongUser = false;
        public static bool bHasLocate = false;
        public static Dictionary<string, int> dicDynamicCboSrc = new Dictionary<string, int>();
        public static Dictionary<int, decimal> dicRisk = new Dictionary<int, decimal>();
    }
}
