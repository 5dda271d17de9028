namespace IXVEVO.InstallConfig.CSI
{
    /// <summary>
    /// One configured action of a PDU, with the modes in which it is skipped.
    /// </summary>
    public class PDUEngineActionItem
    {
        private string m_actionType;
        private bool m_skipOnReconnect;
        private bool m_skipOnHWFirst;

        public string ActionType
        {
            get { return this.m_actionType; }
            set { this.m_actionType = value; }
        }

        public bool SkipOnReconnect
        {
            get { return this.m_skipOnReconnect; }
            set { this.m_skipOnReconnect = value; }
        }

        public bool SkipOnHWFirst
        {
            get { return this.m_skipOnHWFirst; }
            set { this.m_skipOnHWFirst = value; }
        }
    }
}
