/*
 * Holds the game's objectives in one lazily made instance and decides when each is listed and
 * rewarded. SetDefault refills the list from InitDefaultObjectives, whose add order is the display
 * order. GetShowedObjectives filters the list on each call. DoShowedObjectives pays each newly met
 * objective and fires its "Event_" + ID event, whose occurred flag is what Done reads afterwards.
 */
namespace Life
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// The registry of the objectives, in the order the list shows them.
    /// </summary>
    public class ObjectiveWorkpieces
    {
        private static ObjectiveWorkpieces m_instance;

        private List<Objective> m_allObjectives = new List<Objective>();

        /// <summary>
        /// The constructor fills the list, so the first access to Instance builds all the
        /// objectives.
        /// </summary>
        private ObjectiveWorkpieces()
        {
            this.SetDefault();
        }

        public static ObjectiveWorkpieces Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ObjectiveWorkpieces();
                }

                return m_instance;
            }
        }

        /// <summary>
        /// The live list.
        /// </summary>
        public static List<Objective> GetAllObjectives()
        {
            return Instance.m_allObjectives;
        }

        /// <summary>
        /// The objectives that are done or whose show condition holds, in a new list.
        /// </summary>
        public static List<Objective> GetShowedObjectives()
        {
            // A finished objective stays listed even when its show condition would now fail;
            // OnShow is called only for those not done.
            return Instance.m_allObjectives.FindAll(a => a.Done || a.OnShow());
        }

        /// <summary>
        /// Each shown objective not done yet whose check holds pays its reward, then fires
        /// "Event_" + ID, which marks it done and logs it.
        /// </summary>
        public static void DoShowedObjectives()
        {
            foreach (Objective objective in GetShowedObjectives())
            {
                // The Done test keeps a reward from being paid again on later calls.
                if (!objective.Done && objective.OnCheck())
                {
                    objective.OnDo();
                    EventWorkpieces.DoEventByID("Event_" + objective.ID);
                }
            }
        }

        public void SetDefault()
        {
            // Clearing first makes a reset rebuild the defaults rather than add a second copy of
            // each.
            m_allObjectives.Clear();
            InitDefaultObjectives();
            // The defaults add 16 objectives: 3 fixed ones, 7 from the house loop and 6 after it.
            Debug.Log("Loaded " + m_allObjectives.Count + " objectives");
        }

        public void InitDefaultObjectives()
        {
            m_allObjectives.Add(new Objective("Obj_survive_50_days",
                (o) => true,
                (a) => Player.Day() >= 50,
                (a) => a.ChangeMaxEnergy(10)));
            m_allObjectives.Add(new Objective("Obj_collect_1k",
                (o) => true,
                (a) => Player.Money() >= 1000,
                (a) => a.ChangeMoney(100)));
            m_allObjectives.Add(new Objective("Obj_buy_cheap_apartement",
                (o) => true,
                (a) => ItemWorkpieces.MaxLevelFromGroup("Group_item_house") >= 2,
                (a) => a.ChangeMood(20)));

            // Each house objective is shown once the one before it is done, and pays 100 times
            // the house level it asks for.
            string[] houses = { "Obj_buy_ordinary_apartement", "Obj_buy_expensive_apartement", "Obj_buy_house_small",
                                "Obj_buy_house_ordinary", "Obj_buy_house_large", "Obj_buy_house_extralarge", "Obj_buy_house_huge" };
            string previous = "Obj_buy_cheap_apartement";
            for (int i = 0; i < houses.Length; i++)
            {
                // A for variable is shared by every iteration, so the closures capture these
                // per-iteration copies: for i = 0 the ordinary apartment needs house level 3, pays
                // 300 and shows once Event_Obj_buy_cheap_apartement has occurred; for i = 6 the
                // huge house needs level 9 and pays 900.
                string before = previous;
                int level = i + 3;
                m_allObjectives.Add(new Objective(houses[i],
                    (o) => EventWorkpieces.EventOccured("Event_" + before),
                    (a) => ItemWorkpieces.MaxLevelFromGroup("Group_item_house") >= level,
                    (a) => a.ChangeMoney(100 * level)));
                // Chains the next house objective to this one.
                previous = houses[i];
            }

            // Shown once the shipwreck story item is owned; done when both the branch and the
            // thread are owned.
            m_allObjectives.Add(new Objective("Obj_find_branch_and_thread",
                (o) => ItemWorkpieces.Have("Item_story_shipwreck"),
                (a) => ItemWorkpieces.Have("Item_nogroup_branch") && ItemWorkpieces.Have("Item_nogroup_thread"),
                (a) => a.ChangeFood(20)));
            m_allObjectives.Add(new Objective("Obj_politican_maxlevel",
                (o) => ItemWorkpieces.HaveItemFromGroup("Group_job_politican"),
                (a) => ItemWorkpieces.Have("Job_politican_level7"),
                (a) => a.ChangeMoney(10000)));
            m_allObjectives.Add(new Objective("Obj_university_get_degree",
                (o) => ItemWorkpieces.Have("Item_university_study"),
                (a) => ItemWorkpieces.Have("Item_university_degree"),
                (a) => a.ChangeMaxMood(10)));
            // These three are shown only once their own Event_open_ event has occurred.
            m_allObjectives.Add(new Objective("Obj_collect_100k",
                (o) => EventWorkpieces.EventOccured("Event_open_Obj_collect_100k"),
                (a) => Player.Money() >= 100000,
                (a) => a.ChangeMoney(10000)));
            m_allObjectives.Add(new Objective("Obj_20_bicycles",
                (o) => EventWorkpieces.EventOccured("Event_open_Obj_20_bicycles"),
                (a) => ItemWorkpieces.GetItemByID("Item_nogroup_bycicle").Count >= 20,
                (a) => a.ChangeMoney(1000)));
            m_allObjectives.Add(new Objective("Obj_99_bicycles",
                (o) => EventWorkpieces.EventOccured("Event_open_Obj_99_bicycles"),
                (a) => ItemWorkpieces.GetItemByID("Item_nogroup_bycicle").Count >= 99,
                (a) => a.ChangeMoney(5000)));
        }
    }
}
