/*
 * Event data that the adapter passes with its send and receive events: the full file list, the
 * file being handled and a success flag.
 */
using System;

namespace com.obvolor.CALVORIX.CommonTool.SendRsv.Utility
{
    public class CommAdapterEventArg : EventArgs
    {
        private string[] m_strTotalFiles;
        private string m_strCurrentFile;
        /// <summary>
        /// Stays false until a sender sets IsSucessed.
        /// </summary>
        private bool m_bIsDownloadSucessed = false;
        public CommAdapterEventArg()
        {}

        public string[] TotalFiles
        {
            get { return m_strTotalFiles; }
            set { m_strTotalFiles = value; }
        }

        public string CurrentFile
        {
            get { return m_strCurrentFile; }
            set { m_strCurrentFile = value; }
        }

        public bool IsSucessed
        {
            get { return m_bIsDownloadSucessed; }
            set { m_bIsDownloadSucessed = value; }
        }
    }
}
