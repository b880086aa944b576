namespace Life
{
    /// <summary>
    /// An action the player taps. Its check tells when it is offered, its delegate does it;
    /// Vital actions keep the game going while one of them can be done.
    /// </summary>
    public class Action : Item
    {
        public enum Categories { none, job, skill, buysell };

        public new delegate bool OnCheckDelegate(Action action);
        public new delegate void OnDoDelegate(Action action);

        public Categories Category { get; set; }
        public bool Vital { get; set; }

        public Action(string ID,
                      string DescriptionID,
                      OnCheckDelegate checkDelegate,
                      OnDoDelegate doDelegate,
                      Categories category,
                      bool vital)
            : base(ID, DescriptionID, Type.none, item => checkDelegate((Action)item), item => doDelegate((Action)item))
        {
            Category = category;
            Vital = vital;
            // An action counts as owned, so Item.OnDo runs its delegate.
            Count = 1;
        }

        /// <summary>
        /// Does the action and posts its ID to the observer; the CheckDo preview goes through
        /// Item.OnDo and posts nothing.
        /// </summary>
        public new void OnDo()
        {
            base.OnDo();
            Observer.OnAction(ID);
        }

        /// <summary>
        /// ChangeProgress on the owned item of the group; nothing when none is owned or in a
        /// preview.
        /// </summary>
        public void ChangeProgressGroup(string groupID, float val)
        {
            Item item = ItemWorkpieces.GetItemFromGroup(groupID);
            if (item != null)
                ChangeProgress(item.ID, val);
        }
    }
}
