/*
 * Holds hunter and analyzer settings. Each public property reads and writes one private field
 * without checks, and the property names often differ from the field names: Crwal backs
 * CrawlDepth, UrlString backs SingleUrl, and AnalyzerInterval backs AnalyzerIntervalRefressh.
 * UrlsList is the exception, because its setter stores a copy of the array it is given.
 */
using System;
using System.Windows.Forms;

namespace Belridex
{
    /// <summary>
    /// Formatters that honor [Serializable] work on the private fields, so renaming a field changes
    /// the stored form of this object.
    /// </summary>
    [Serializable]
    public class ProjectSettings
    {
        /// <summary>
        /// Exposed as ExcludeForignServers.
        /// </summary>
        private bool ExcludeForign;
        /// <summary>
        /// Exposed as ExportToAnalyzerCheck.
        /// </summary>
        private bool ExportToAnlyzer;
        /// <summary>
        /// Exposed as AutoDeleteAnalyzer; AnalyzerAutoRefresh below is exposed as
        /// AutoRefreshAnalyzer.
        /// </summary>
        private bool AnalyzerAutoDelete;
        private bool AnalyzerAutoRefresh;
        private bool HAutoSave;                           //hunt auto save
        private bool AAutoSave;                           //Analyze auto save

        /// <summary>
        /// Exposed as HunterThreadsNo.
        /// </summary>
        private int HunterThreads;
        /// <summary>
        /// Exposed as CrawlDepth.
        /// </summary>
        private int Crwal;
        /// <summary>
        /// Exposed as AnalyzerThreadsNo.
        /// </summary>
        private int AnalyzerThreads;
        /// <summary>
        /// Exposed as AnalyzerMaxFailsNo.
        /// </summary>
        private int AnalyzerMaxFails;					// max number of fails

        /// <summary>
        /// Exposed as AnalyzerNoTrials.
        /// </summary>
        private int AnalyzerTrials;						// number of trials
        private int AnalyzerInterval;
        /// <summary>
        /// Exposed as AnalyzerIntervalAutoSave; HunterAutoSaveInterval below is exposed as
        /// HunterIntervalAutoSave.
        /// </summary>
        private int AnalyzerAutoSaveInterval;			// Analyze auto save interval
        private int HunterAutoSaveInterval;			// hunt auto save interval
        /// <summary>
        /// Exposed as HunterLogs; AnalyzerLog below is exposed as AnalyzerLogs.
        /// </summary>
        private string HunterLog;
        private string AnalyzerLog;

        private string UrlString;
        /// <summary>
        /// Exposed as AnalyzerSuccess; AnalyzerFailing below is exposed as AnalyzerFail.
        /// </summary>
        private string AnalyzerSucc;
        private string AnalyzerFailing;
        /// <summary>
        /// Exposed as HunterAutoSaveFile; AAutoSaveFile below is exposed as AnalyzerAutoSaveFile.
        /// </summary>
        private string HAutoSaveFile;
        private string AAutoSaveFile;
 
        /// <summary>
        /// Starts as a one-element array holding null, so a new object's UrlsList has Length 1 with
        /// a null entry rather than being empty.
        /// </summary>
        private string[] strUrlsList = new string[1];
        public ProjectSettings()
        {
        }

        public string SingleUrl
        {
            get
            {
                return UrlString;
            }
            set
            {
                UrlString = value;
            }
        }
        public int CrawlDepth
        {
            get
            {
                return Crwal;
            }
            set
            {
                Crwal = value;
            }
        }

        public int HunterThreadsNo
        {
            get
            {
                return HunterThreads;
            }
            set
            {
                HunterThreads = value;
            }
        }
        public int HunterIntervalAutoSave
        {
            get
            {
                return HunterAutoSaveInterval;
            }
            set
            {
                HunterAutoSaveInterval = value;
            }
        }
        public string HunterLogs
        {
            get
            {
                return HunterLog;
            }
            set
            {
                HunterLog = value;
            }
        }
        public string HunterAutoSaveFile
        {
            get
            {
                return HAutoSaveFile;
            }
            set
            {
                HAutoSaveFile = value;
            }
        }
        /// <summary>
        /// The getter returns the stored array itself, so a caller can change its elements. The
        /// setter stores a copy, so later changes to the passed array are not seen. Assigning null
        /// throws inside FillArray when it reads New.Length.
        /// </summary>
        public string[] UrlsList
        {
            get
            {
                return strUrlsList;
            }
            set
            {
                FillArray(ref strUrlsList, value);
            }
        }
        public bool ExcludeForignServers
        {
            get
            {
                return ExcludeForign;
            }
            set
            {
                ExcludeForign = value;
            }
        }
        public bool HunterAutoSave
        {
            get
            {
                return HAutoSave;
            }
            set
            {
                HAutoSave = value;
            }
        }
        public bool ExportToAnalyzerCheck
        {
            get
            {
                return ExportToAnlyzer;
            }
            set
            {
                ExportToAnlyzer = value;
            }
        }
        /// <summary>
        /// Allocates a new array of New's length and copies it element by element. Because Old is
        /// passed by ref, the field itself is replaced, and since strings are immutable the result
        /// shares nothing that can change.
        /// </summary>
        private void FillArray(ref string[] Old, string[] New)
        {
            Old = new string[New.Length];
            for (int i = 0; i < New.Length; i++)
            {
                Old[i] = New[i];
            }
        }

        //Analyzer
        public bool AutoDeleteAnalyzer
        {
            get
            {
                return AnalyzerAutoDelete;
            }
            set
            {
                AnalyzerAutoDelete = value;
            }
        }
        public bool AnalyzerAutoSave
        {
            get
            {
                return AAutoSave;
            }
            set
            {
                AAutoSave = value;
            }
        }
        public bool AutoRefreshAnalyzer
        {
            get
            {
                return AnalyzerAutoRefresh;
            }
            set
            {
                AnalyzerAutoRefresh = value;
            }
        }
        public string AnalyzerLogs
        {
            get
            {
                return AnalyzerLog;
            }
            set
            {
                AnalyzerLog = value;
            }
        }
        public string AnalyzerAutoSaveFile
        {
            get
            {
                return AAutoSaveFile;
            }
            set
            {
                AAutoSaveFile = value;
            }
        }
        public int AnalyzerThreadsNo
        {
            get
            {
                return AnalyzerThreads;
            }
            set
            {
                AnalyzerThreads = value;
            }
        }
        public int AnalyzerNoTrials
        {
            get
            {
                return AnalyzerTrials;
            }
            set
            {
                AnalyzerTrials = value;
            }
        }
        public int AnalyzerIntervalRefressh
        {
            get
            {
                return AnalyzerInterval;
            }
            set
            {
                AnalyzerInterval = value;
            }
        }
        public int AnalyzerIntervalAutoSave
        {
            get
            {
                return AnalyzerAutoSaveInterval;
            }
            set
            {
                AnalyzerAutoSaveInterval = value;
            }
        }
        public string AnalyzerSuccess
        {
            get
            {
                return AnalyzerSucc;
            }
            set
            {
                AnalyzerSucc = value;
            }
        }
        public string AnalyzerFail
        {
            get
            {
                return AnalyzerFailing;
            }
            set
            {
                AnalyzerFailing = value;
            }
        }
        public int AnalyzerMaxFailsNo
        {
            get
            {
                return AnalyzerMaxFails;
            }
            set
            {
                AnalyzerMaxFails = value;
            }
        }
    }
}
