namespace Life
{
    /// <summary>
    /// A random or triggered event. Chance is its probability per turn (0 for events fired only
    /// by ID); a once-only event does nothing after it has occurred.
    /// </summary>
    public class Event : Item
    {
        private bool m_log;
        private bool m_share;

        public float Chance { get; set; }
        public bool Once { get; set; }
        public bool Occured { get; set; }

        public Event(string ID,
                     float chance,
                     OnCheckDelegate checkDelegate,
                     OnDoDelegate doDelegate,
                     bool once,
                     bool log,
                     bool share)
            : base(ID, checkDelegate, doDelegate)
        {
            Chance = chance;
            Once = once;
            m_log = log;
            m_share = share;
            // An event counts as owned, so Item.OnDo runs its delegate.
            Count = 1;
        }

        /// <summary>
        /// Runs the event, marks it occurred, logs it when it is logged and posts its ID to the
        /// observer. A preview (CheckDo) goes through Item.OnDo and posts nothing.
        /// </summary>
        public new void OnDo()
        {
            if (Once && Occured)
            {
                return;
            }

            base.OnDo();
            Occured = true;
            if (m_log)
            {
                EventLog.AddMessage(ID, m_share);
            }

            Observer.OnAction(ID);
        }

        public new SaveData GetSaveData()
        {
            return new SaveData() { ID = ID, Occured = Occured };
        }

        [System.Serializable]
        [System.Xml.Serialization.XmlType("EventSaveData")]
        public new class SaveData
        {
            public string ID;
            public bool Occured;
        }
    }
}
