namespace Life
{
    using System.Collections.Generic;

    /// <summary>
    /// The messages of the events that happened, oldest first. GetNew holds those the ticker has
    /// not shown yet; the ticker removes each one it shows.
    /// </summary>
    public class EventLog
    {
        private static EventLog m_instance;

        private List<LogMessage> m_allMessages = new List<LogMessage>();
        private List<LogMessage> m_newMessages = new List<LogMessage>();

        private EventLog()
        {
            this.SetDefault();
        }

        public static EventLog Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new EventLog();
                }

                return m_instance;
            }
        }

        public void SetDefault()
        {
            m_allMessages.Clear();
            m_newMessages.Clear();
        }

        /// <summary>
        /// The live list, oldest first.
        /// </summary>
        public static List<LogMessage> GetAll()
        {
            return Instance.m_allMessages;
        }

        /// <summary>
        /// The live list of messages not shown yet.
        /// </summary>
        public static List<LogMessage> GetNew()
        {
            return Instance.m_newMessages;
        }

        public static void AddMessage(string eventID, bool share)
        {
            LogMessage message = new LogMessage() { eventID = eventID, day = Player.Day(), share = share };
            Instance.m_allMessages.Add(message);
            Instance.m_newMessages.Add(message);
        }

        /// <summary>
        /// Loaded messages are old news: none of them is shown by the ticker again.
        /// </summary>
        public void SetMessages(List<LogMessage> val)
        {
            if (val == null)
            {
                return;
            }

            m_allMessages.Clear();
            m_allMessages.AddRange(val);
            m_newMessages.Clear();
        }

        [System.Serializable]
        public class LogMessage
        {
            public string eventID;
            public int day;
            public bool share;
        }
    }
}
