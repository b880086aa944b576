namespace Life
{
    /// <summary>
    /// A goal shown in the objectives list once its show condition holds. Its check is the done
    /// condition and its delegate the reward. Done is the occurred flag of "Event_" + ID, so that
    /// it is saved with the events.
    /// </summary>
    public class Objective : Item
    {
        public delegate bool OnShowDelegate(Objective objective);

        private OnShowDelegate m_onShowDelegate;

        public Objective(string ID,
                         OnShowDelegate showDelegate,
                         OnCheckDelegate checkDelegate,
                         OnDoDelegate doDelegate)
            : base(ID, checkDelegate, doDelegate)
        {
            m_onShowDelegate = showDelegate;
            // An objective counts as owned, so Item.OnDo runs its reward.
            Count = 1;
        }

        public bool Done
        {
            get
            {
                return EventWorkpieces.EventOccured("Event_" + ID);
            }
        }

        public bool OnShow()
        {
            return m_onShowDelegate != null && m_onShowDelegate(this);
        }
    }
}
