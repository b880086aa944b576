/*
 * Keeps one shared catalogue of houses, goods, jobs and skills as a list of Item objects, and
 * answers lookups, ownership checks and bulk operations over it through static methods. The first
 * read of Instance runs the private constructor, whose SetDefault call clears the list and refills
 * it through InitHouse, InitItems, InitJobs and InitSkills, in that order. Ownership is read from
 * each entry's Count, and IDs stay unique because AddItem refuses repeats. GetSaveData turns every
 * entry into a save record, and SetItems copies Count, Day and Progress back from such records
 * onto entries with matching IDs.
 */
namespace Life
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Each entry is an Item built from an ID, a description string, a group key, two integers, a
    /// flag that every entry here sets to true, an Item.Type, a bool-returning predicate, three
    /// Item actions and a fourth action that many entries leave null. Every static member reaches
    /// the list through Instance, so any of them triggers the full catalogue build on first use.
    /// Only AddItem, SetDefault, SetItems and the Init methods are instance members.
    /// </summary>
    public class ItemWorkpieces
    {
        /// <summary>
        /// The single backing list for the catalogue, kept in insertion order. Find and FindAll
        /// scan it linearly and return the first match, so lookup order is the Init order in
        /// SetDefault. The list object itself is never replaced, only cleared and refilled, so a
        /// reference obtained from GetAllItems stays attached to the live catalogue.
        /// </summary>
        private List<Item> m_allItems = new List<Item>();

        /// <summary>
        /// Created on the first read of Instance and reused after that; nothing in this class ever
        /// sets it back to null.
        /// </summary>
        private static ItemWorkpieces m_instance;

        /// <summary>
        /// Private, so the only way to get a catalogue is through Instance. It builds the whole
        /// catalogue before returning, which means m_instance is still null while SetDefault runs.
        /// </summary>
        private ItemWorkpieces()
        {
            // Everything reached from here, the Init methods included, must add entries through
            // this and not through Instance or the static helpers. m_instance is assigned only
            // after this constructor returns, so reading Instance at this point would start a
            // second construction, which would recurse in the same way. The predicates and actions
            // that call static helpers are only stored here, not run, so they do not trigger this.
            this.SetDefault();
        }

        /// <summary>
        /// Every static member goes through this getter, so whichever of them is called first pays
        /// for building the entire catalogue.
        /// </summary>
        public static ItemWorkpieces Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ItemWorkpieces();
                }

                return m_instance;
            }
        }

        /// <summary>
        /// Returns the entry's predicate result for this ID, or false for an unknown ID. Ownership
        /// is not tested, so an entry with Count 0 can still answer true; GetCheckedItems is the
        /// variant that also requires Count above zero.
        /// </summary>
        public static bool CheckItemByID(string id)
        {
            var find = Instance.m_allItems.Find(a => a.ID == id);
            if (find == null)
            {
                return false;
            }

            return find.OnCheck();
        }

        /// <summary>
        /// Asks the entry with this ID to Destroy itself once; an unknown ID only writes a log
        /// line. DestroyAllItemsByID is the variant that repeats Destroy until the count reaches
        /// zero.
        /// </summary>
        public static void DestroyItemByID(string id)
        {
            var find = GetItemByID(id);
            if (find != null)
            {
                find.Destroy();
            }
            else
            {
                Debug.Log("Destroy item: not found item " + id);
            }
        }

        /// <summary>
        /// Runs the entry's OnDo once. Like CheckItemByID it finds the entry by ID alone, without
        /// testing Count and without calling OnCheck first, so any gating by the predicate is left
        /// to the caller.
        /// </summary>
        public static void DoItemByID(string id)
        {
            var find = Instance.m_allItems.Find(a => a.ID == id);
            if (find == null)
            {
                Debug.Log("Do item by id: not found item " + id);
                return;
            }

            find.OnDo();
        }

        /// <summary>
        /// True when some entry with Count above zero sits in one of these five job groups; the ||
        /// chain stops at the first group that matches. Matching is by group key, not by Item.Type,
        /// so entries typed as job outside these groups, such as the yacht, the bicycles and the
        /// bicycle factories, never make this true. A new job ladder only counts here once its
        /// group is added to the chain.
        /// </summary>
        public static bool HaveJob()
        {
            return HaveItemFromGroup("Group_job_artist") || HaveItemFromGroup("Group_job_programmer") || HaveItemFromGroup("Group_job_politican") || HaveItemFromGroup("Group_job_fishing") || HaveItemFromGroup("Group_job_sport");
        }

        /// <summary>
        /// Returns the live backing list, not a copy. Adding to or removing from it changes the
        /// catalogue directly, and anything added that way skips AddItem's duplicate-ID check.
        /// </summary>
        public static List<Item> GetAllItems()
        {
            return Instance.m_allItems;
        }

        /// <summary>
        /// Builds a new list of the entries whose predicate passes and whose Count is above zero,
        /// in catalogue order.
        /// </summary>
        public static List<Item> GetCheckedItems()
        {
            return Instance.m_allItems.FindAll(delegate(Item a)
            {
                // OnCheck is evaluated first, so every entry's predicate runs on each call,
                // including entries with Count 0; with the operands swapped, the && would skip
                // predicates for unowned entries.
                return a.OnCheck() && a.Count > 0;
            });
        }

        /// <summary>
        /// New list of every entry with Count above zero, in catalogue order; when nothing is owned
        /// FindAll returns an empty list, not null.
        /// </summary>
        public static List<Item> GetHaveItems()
        {
            return Instance.m_allItems.FindAll(a => a.Count > 0);
        }

        /// <summary>
        /// First entry whose ID equals this string exactly, with ordinal, case-sensitive
        /// comparison, or null. AddItem keeps IDs unique, so at most one entry can match.
        /// </summary>
        public static Item GetItemByID(string id)
        {
            return Instance.m_allItems.Find(a => a.ID == id);
        }

        /// <summary>
        /// Returns the first owned entry of the group in catalogue order, not the one with the
        /// highest level; MaxLevelFromGroup gives the level. Null when nothing in the group is
        /// owned.
        /// </summary>
        public static Item GetItemFromGroup(string GroupID)
        {
            return Instance.m_allItems.Find(a => a.Count > 0 && a.GroupID == GroupID);
        }

        /// <summary>
        /// Calls Destroy on owned entries of the group until none of them has Count above zero.
        /// </summary>
        public static void DestroyAllItemsFromGroup(string GroupID)
        {
            // The group is searched again after each Destroy rather than once up front. An entry
            // that still has Count above zero stays first in catalogue order among the owned ones,
            // so it keeps being returned until its Count reaches zero, and only then does the next
            // owned entry come up. The loop ends only when Destroy has brought every entry of the
            // group to zero.
            for (Item item = GetItemFromGroup(GroupID); item != null; item = GetItemFromGroup(GroupID))
            {
                item.Destroy();
            }
        }

        /// <summary>
        /// Calls Destroy on the entry with this ID until its Count reaches zero. An unknown ID or
        /// an entry already at zero does nothing and, unlike DestroyItemByID, logs nothing.
        /// </summary>
        public static void DestroyAllItemsByID(string ID)
        {
            var find = Instance.m_allItems.Find(a => a.ID == ID);
            // The lookup happens once and the same reference is tested again each pass, so the
            // loop ends only when Destroy brings Count to exactly zero.
            while (find != null && find.Count != 0)
            {
                find.Destroy();
            }
        }

        /// <summary>
        /// Calls Get on the entry with this ID. For an ID the catalogue lacks, it logs, registers a
        /// placeholder entry under that ID and then calls Get on it, so the ID exists from then on
        /// and later calls take the first branch.
        /// </summary>
        public static void GiveItemByID(string id)
        {
            var find = GetItemByID(id);
            if (find != null)
            {
                find.Get();
            }
            else
            {
                Debug.Log("Give item: not found item " + id);
                // The placeholder takes the requested ID, the ID plus _desc as its description,
                // the no-group key and Type none, with a predicate that always passes and actions
                // that do nothing. Because SetDefault clears the list, placeholders disappear on
                // the next reset.
                find = new Item(
                    id, 
                    id + "_desc", 
                    "Group_item_nogroup", 
                    1, 
                    1, 
                    true, 
                    Item.Type.none,
                    delegate(Item item)
                    {
                        return true;
                    }, 
                    delegate(Item item)
                    {
						// Nothing
                    }, 
                    delegate(Item item)
                    {
						// Nothing
                    }, 
                    delegate(Item item)
                    {
						// Nothing
                    }, 
                    null);

                // AddItem has to run before Get so the placeholder is in the list when it is
                // gained. The duplicate check cannot fire here, because the lookup above just
                // found no entry with this ID.
                Instance.AddItem(find);
                find.Get();
            }
        }

        /// <summary>
        /// True only for a known ID whose Count is above zero; an unknown ID gives false rather
        /// than an error.
        /// </summary>
        public static bool Have(string ID)
        {
            Item item = GetItemByID(ID);
            if (item == null)
            {
                return false;
            }

            return item.Count > 0;
        }

        /// <summary>
        /// True when any entry in the named group has Count above zero.
        /// </summary>
        public static bool HaveItemFromGroup(string GroupID)
        {
            // An empty group key always answers false, so the two university party entries, whose
            // group is string.Empty, are never found through this method even when owned.
            if (GroupID == string.Empty)
            {
                return false;
            }

            var find = Instance.m_allItems.FindAll((a => a.Count > 0 && a.GroupID == GroupID));
            if (find.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Highest LevelInGroup among the owned entries of the group, or 0 when none is owned.
        /// Example: owning entries with levels 2 and 4 gives 4; owning nothing gives 0, the same
        /// answer as owning only entries whose LevelInGroup is 0 or less.
        /// </summary>
        public static int MaxLevelFromGroup(string GroupID)
        {
            // Starting from 0 means a level at or below zero never raises the result.
            int maxLevel = 0;

            var find = Instance.m_allItems.FindAll((a => a.Count > 0 && a.GroupID == GroupID));
            if (find.Count > 0)
            {
                foreach (Item item in find)
                {
                    if (item.LevelInGroup > maxLevel)
                    {
                        maxLevel = item.LevelInGroup;
                    }
                }
            }

            return maxLevel;
        }

        /// <summary>
        /// Calls OnImprove on one entry only if it is owned, marked Improvable and its Progress has
        /// reached 1. Otherwise, including for an unknown ID, it returns without a log line.
        /// </summary>
        public static void TryImproveItemByID(string ID)
        {
            Item item = GetItemByID(ID);
            // Progress is compared with >= 1f, so exactly 1 qualifies, and so does any value above
            // 1.
            if (item != null && item.Count > 0 && item.Improvable && item.Progress >= 1f)
            {
                item.OnImprove();
            }
        }

        /// <summary>
        /// Applies the same three conditions as TryImproveItemByID to every entry, then improves
        /// each entry that met them, in catalogue order.
        /// </summary>
        public static void TryImproveItems()
        {
            // Matching entries are gathered into a separate list before any OnImprove runs.
            // Enumerating m_allItems directly would throw if an improvement added an entry, for
            // instance through GiveItemByID's placeholder path. An entry that only starts to
            // qualify because of another entry's improvement waits for the next call.
            var find = Instance.m_allItems.FindAll(delegate(Item a)
            {
                return a.Count > 0 && a.Improvable && a.Progress >= 1f;
            });

            foreach (Item item in find)
            {
                item.OnImprove();
            }
        }

        /// <summary>
        /// Appends an entry unless its ID is already present; a repeat is logged as a warning and
        /// dropped, so the first registration of an ID wins. The check scans the whole list each
        /// time, so building the catalogue takes time quadratic in its size.
        /// </summary>
        public void AddItem(Item it)
        {
            if (m_allItems.Find((a => a.ID == it.ID)) != null)
            {
                Debug.LogWarning("Already exist: " + it.ID);
                return;
            }

            m_allItems.Add(it);
        }

        /// <summary>
        /// Resets the catalogue to its built-in state. It is public, so a later call discards all
        /// counts and progress and replaces every entry with a new object; a caller still holding
        /// an earlier Item reference keeps an object that is no longer in the list.
        /// </summary>
        public void SetDefault()
        {
            // Clearing first keeps a repeated call from tripping AddItem's duplicate check, which
            // would otherwise leave the old entries in place and log one warning per entry.
            m_allItems.Clear();
            // The order of these four calls fixes catalogue order, which decides what first-match
            // lookups such as GetItemFromGroup return and the order of the records from
            // GetSaveData.
            InitHouse();
            InitItems();
            InitJobs();
            InitSkills();
            Debug.Log("Loaded " + m_allItems.Count + " items");
        }

        /// <summary>
        /// Destroys one unit of the first ID, then gives one of the second. Each half logs on its
        /// own when its ID is unknown, so a missing source does not stop the target from being
        /// given, and an unknown target gets a placeholder entry.
        /// </summary>
        public static void ReplaceItems(string IDfrom, string IDto)
        {
            DestroyItemByID(IDfrom);
            GiveItemByID(IDto);
        }

        /// <summary>
        /// Produces one record per catalogue entry, owned or not, in catalogue order; each record
        /// comes from the entry's own GetSaveData.
        /// </summary>
        public static List<Item.SaveData> GetSaveData()
        {
            List<Item.SaveData> list = new List<Item.SaveData>();
            foreach (Item item in Instance.m_allItems)
            {
                list.Add(item.GetSaveData());
            }

            return list;
        }

        /// <summary>
        /// Restores saved state by copying Count, Day and Progress from saved records onto
        /// catalogue entries with the same ID.
        /// </summary>
        public void SetItems(List<Item.SaveData> val)
        {
            // A null or empty list returns at once and leaves every entry as it is, which right
            // after SetDefault means the built-in defaults.
            if (val == null || val.Count == 0)
            {
                return;
            }
            
            foreach (Item item in m_allItems)
            {
                // The search delegate matches one saved record by this item's ID. Saved records
                // whose ID matches no catalogue item are ignored here, because the loop walks the
                // catalogue, not the save list.
                Item.SaveData data = val.Find((delegate(Item.SaveData q)
                {
                    return item.ID == q.ID;
                }));
                // An entry with no saved record keeps its current values instead of being reset.
                // If several records share an ID, Find takes the first.
                if (data != null)
                {
                    // The fields are written directly: no Get, Destroy or stored delegate of the
                    // entry runs, so effects coded in the actions, such as the beds' max energy
                    // changes, are not applied by this method.
                    item.Count = data.Count;
                    item.Day = data.Day;
                    item.Progress = data.Progress;
                }
            }
        }

        /// <summary>
        /// Registers the eight house entries. They share one description string and one group key
        /// and carry no behaviour: the predicate always passes and every action is empty.
        /// </summary>
        public void InitHouse()
        {
            // Houses are the only entries typed Item.Type.house. The first integer runs from 2 for
            // this entry to 9 for the last, one step per tier, while the second stays 1
            // throughout.
            this.AddItem(new Item("Item_house_cheap_apartment", "Item_house_desc", "Group_item_house", 2, 1, true, Item.Type.house, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            this.AddItem(new Item("Item_house_ordinary_apartment", "Item_house_desc", "Group_item_house", 3, 1, true, Item.Type.house, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            this.AddItem(new Item("Item_house_expensive_apartment", "Item_house_desc", "Group_item_house", 4, 1, true, Item.Type.house, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            this.AddItem(new Item("Item_house_small", "Item_house_desc", "Group_item_house", 5, 1, true, Item.Type.house, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            this.AddItem(new Item("Item_house_ordinary", "Item_house_desc", "Group_item_house", 6, 1, true, Item.Type.house, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            this.AddItem(new Item("Item_house_large", "Item_house_desc", "Group_item_house", 7, 1, true, Item.Type.house, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            this.AddItem(new Item("Item_house_extralarge", "Item_house_desc", "Group_item_house", 8, 1, true, Item.Type.house, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            this.AddItem(new Item("Item_house_huge", "Item_house_desc", "Group_item_house", 9, 1, true, Item.Type.house, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
        }

        /// <summary>
        /// Registers the general entries: stackable goods, income-earning assets, the bicycle
        /// chain, story and place markers, and the furniture tiers whose paired actions raise and
        /// lower maximum stats. It is public; calling it again on a filled catalogue adds nothing
        /// and only logs one duplicate warning per entry.
        /// </summary>
        public void InitItems()
        {
            // An inert stackable entry; the always-true predicate with empty actions and a null
            // last action is the pattern every entry without behaviour below follows.
            AddItem(new Item("Item_nogroup_meal", "Item_nogroup_meal_desc", "Group_item_nogroup", 1, 999, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The predicate compares energy with 30 per golf course owned, which is the largest
            // spend the action can make. Example: with 3 courses it needs energy above 90, and the
            // action spends at most 90, so when the check has just passed some energy is left
            // afterwards.
            AddItem(new Item("Item_nogroup_golf_course", "Item_nogroup_golf_course_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => Player.Energy() > 30f * item.Count, delegate (Item item)
            {
                // Random.Range with int arguments excludes the upper bound, so roll runs from 1 to
                // Count. For Count 3, roll is 1, 2 or 3, giving 1200 to 3600 income and 30 to 90
                // energy spent.
                int roll = Random.Range(1, item.Count + 1);
                // Income follows the same roll as the energy cost, while the two ChangeMax calls
                // below add fixed amounts whatever Count is.
                item.ChangeDayIncome(1200 * roll);
                item.ChangeEnergy(-30f * roll);
                item.ChangeMaxMood(0.1f);
                item.ChangeMaxEnergy(0.1f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Typed as job, yet its group is the no-group key, so HaveJob ignores it. The
            // predicate uses 15 per yacht, the same per-unit factor as the energy spend in the
            // action.
            AddItem(new Item("Item_nogroup_yacht", "Item_nogroup_yacht_desc", "Group_item_nogroup", 1, 99, true, Item.Type.job, (Item item) => Player.Energy() > 15f * item.Count, delegate (Item item)
            {
                // roll is between 1 and Count; with 2 yachts, a roll of 2 gives 1000 income, costs
                // 30 energy, adds 6 mood and 0.1 max mood.
                int roll = Random.Range(1, item.Count + 1);
                item.ChangeDayIncome(500 * roll);
                item.ChangeEnergy(-15f * roll);
                item.ChangeMood(3 * roll);
                item.ChangeMaxMood(0.05f * roll);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Inert marker; owning it shows only through ID or no-group queries such as Have and
            // GetHaveItems.
            AddItem(new Item("Item_nogroup_yacht_club_invitation", "Item_nogroup_yacht_club_invitation_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Spelled bycicle in its ID, and the salesmen and factory entries below refer to it by
            // exactly that spelling, so a rename must change all of them together. The predicate
            // needs energy above 1.5 per bicycle, the largest amount one run can spend.
            AddItem(new Item("Item_nogroup_bycicle", "Item_nogroup_bycicle_desc", "Group_item_nogroup", 1, 10000, true, Item.Type.job, (Item item) => Player.Energy() > 1.5f * item.Count, delegate (Item item)
            {
                // roll is between 1 and Count; for 100 bicycles the action earns 3 to 300 and costs
                // 1.5 to 150 energy.
                int roll = Random.Range(1, item.Count + 1);
                item.ChangeDayIncome(3 * roll);
                item.ChangeEnergy(-1.5f * roll);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The only entry whose second action, rather than its last, raises an event; its first
            // action is empty.
            AddItem(new Item("Item_nogroup_bicycle_technology", "Item_nogroup_bicycle_technology_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_technology_bicycle");
            }, delegate (Item item)
            {
            }, null));
            // Pure upkeep with no predicate gate: each run changes income by -150 per worker, so 4
            // workers give -600. Nothing in this entry produces bicycles.
            AddItem(new Item("Item_nogroup_bicycle_factory_workers", "Item_nogroup_bicycle_factory_workers_desc", "Group_item_nogroup", 1, 1001, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
                item.ChangeDayIncome(-150 * item.Count);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Salesmen cost 50 each per run and earn only when there is enough bicycle stock to
            // sell.
            AddItem(new Item("Item_nogroup_bicycle_salesmen", "Item_nogroup_bicycle_salesmen_desc", "Group_item_nogroup", 1, 100, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
                item.ChangeDayIncome(-50 * item.Count);
                // The test is strictly greater than three bicycles per salesman. Example: 2
                // salesmen need more than 6 bicycles; with 7 they ask to destroy 6 and the run
                // nets -100 + 1500 = +1400 income, while with exactly 6 nothing sells and the run
                // is -100. The GetItemByID result is used without a null check, which relies on
                // the bicycle entry staying registered earlier in this method.
                if (GetItemByID("Item_nogroup_bycicle").Count > 3 * item.Count)
                {
                    item.DestroyItemByID("Item_nogroup_bycicle", 3 * item.Count);
                    item.ChangeDayIncome(750 * item.Count);
                }
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The five factory levels share one group and rise from 1 to 5 in the first integer.
            // Each run adds fixed income, a positive energy change and max stat bonuses, and
            // passes a growing bicycle count to GiveItemByID: 10, 20, 50, 100 and 200.
            AddItem(new Item("Item_bicycle_factory_level1", "Item_bicycle_factory_level1_desc", "Group_item_bicycle_factory", 1, 1, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
                item.ChangeDayIncome(2000f);
                item.ChangeEnergy(10f);
                item.ChangeMaxEnergy(1f);
                item.ChangeMaxMood(1f);
                // This is the Item's own GiveItemByID with a count argument, not the one-argument
                // static method of this class.
                item.GiveItemByID("Item_nogroup_bycicle", 10);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_bicycle_factory_level2", "Item_bicycle_factory_level2_desc", "Group_item_bicycle_factory", 2, 1, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
                item.ChangeDayIncome(8000f);
                item.ChangeEnergy(20f);
                item.ChangeMaxEnergy(1.5f);
                item.ChangeMaxMood(1.5f);
                item.GiveItemByID("Item_nogroup_bycicle", 20);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_bicycle_factory_level3", "Item_bicycle_factory_level3_desc", "Group_item_bicycle_factory", 3, 1, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
                item.ChangeDayIncome(15000f);
                item.ChangeEnergy(30f);
                item.ChangeMaxEnergy(2f);
                item.ChangeMaxMood(2f);
                item.GiveItemByID("Item_nogroup_bycicle", 50);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_bicycle_factory_level4", "Item_bicycle_factory_level4_desc", "Group_item_bicycle_factory", 4, 1, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
                item.ChangeDayIncome(70000f);
                item.ChangeEnergy(40f);
                item.ChangeMaxEnergy(2.5f);
                item.ChangeMaxMood(2.5f);
                item.GiveItemByID("Item_nogroup_bycicle", 100);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Level 5 is the only factory level that also raises max food.
            AddItem(new Item("Item_bicycle_factory_level5", "Item_bicycle_factory_level5_desc", "Group_item_bicycle_factory", 5, 1, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
                item.ChangeDayIncome(130000f);
                item.ChangeEnergy(50f);
                item.ChangeMaxEnergy(2.5f);
                item.ChangeMaxMood(2.5f);
                item.ChangeMaxFood(2f);
                item.GiveItemByID("Item_nogroup_bycicle", 200);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The broken lighthouse does nothing until its last action runs, which raises the
            // fixed-lighthouse event and then destroys this same entry.
            AddItem(new Item("Item_shipwreck_lighthouse_broken_lighthouse", "Item_shipwreck_lighthouse_broken_lighthouse_desc", "Group_item_shipwreck_lighthouse", 1, 1, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                // The event call comes before the entry destroys itself, so it is raised while the
                // broken lighthouse is still in its owned state.
                item.DoEventByID("Event_shipwreck_lighthouse_fixed");
                item.DestroyItemByID("Item_shipwreck_lighthouse_broken_lighthouse");
            }));
            // Its last action swaps the unfinished boat for the finished one by giving the new ID
            // and then destroying its own.
            AddItem(new Item("Item_nogroup_shipwreck_unfinished_boat", "Item_nogroup_shipwreck_unfinished_boat_desc", "Group_item_shipwreck_boat", 1, 1, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.GiveItemByID("Item_nogroup_shipwreck_finished_boat");
                item.DestroyItemByID("Item_nogroup_shipwreck_unfinished_boat");
            }));
            AddItem(new Item("Item_nogroup_shipwreck_finished_boat", "Item_nogroup_shipwreck_unfinished_boat_desc", "Group_item_shipwreck_boat", 2, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Rum, coconut and banana are inert stackable goods in the no-group key.
            AddItem(new Item("Item_nogroup_bottle_of_rum", "Item_nogroup_bottle_of_rum_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_coconut", "Item_nogroup_coconut_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_banana", "Item_nogroup_banana_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Beach and city are place markers typed none with no behaviour; their shared group
            // key lets HaveItemFromGroup ask whether any place is held.
            AddItem(new Item("Item_place_beach", "Item_place_beach_desc", "Group_item_place", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_place_city", "Item_place_city_desc", "Group_item_place", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The only fishing-rod entry, alone in its group, so a group query on it answers the
            // same as Have on this one ID.
            AddItem(new Item("Item_fishrod_level1", "Item_fishrod_level1_desc", "Group_item_fishrod", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_bonfire", "Item_nogroup_bonfire_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_lighter", "Item_nogroup_lighter_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_thread", "Item_nogroup_thread_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_branch", "Item_nogroup_branch_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The raw fish is typed pet, while the fried fish below is a plain item.
            AddItem(new Item("Item_nogroup_fish", "Item_nogroup_fish_desc", "Group_item_nogroup", 1, 99, true, Item.Type.pet, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_fried_fish", "Item_nogroup_fried_fish_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The five entries in the awakened group, the story shipwreck among them, are markers
            // sharing one description string; HaveItemFromGroup on that group is true when any one
            // of them is owned.
            AddItem(new Item("Item_awakened_street", "Item_awakened_default_desc", "Group_item_awakened", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_awakened_desert", "Item_awakened_default_desc", "Group_item_awakened", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_awakened_toilet", "Item_awakened_default_desc", "Group_item_awakened", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_story_shipwreck", "Item_awakened_default_desc", "Group_item_awakened", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_awakened_roof", "Item_awakened_default_desc", "Group_item_awakened", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_pockets_explored", "Item_nogroup_pockets_explored_desc", "Group_item_nogroup", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The empty bottle is the input that the oil toilet entry consumes.
            AddItem(new Item("Item_nogroup_empty_bottle", "Item_nogroup_empty_bottle_desc", "Group_item_nogroup", 1, 10, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Each run trades an empty bottle for an oil bottle, but only while an empty bottle is
            // owned; without one the action does nothing.
            AddItem(new Item("Item_nogroup_oiltoilet", "Item_nogroup_oiltoilet_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
                // Have requires Count above zero, so the trade stops once the empty bottles run
                // out instead of handing out oil bottles with nothing consumed.
                if (Have("Item_nogroup_empty_bottle"))
                {
                    item.GiveItemByID("Item_nogroup_oilbottle");
                    item.DestroyItemByID("Item_nogroup_empty_bottle");
                }
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_oilbottle", "Item_nogroup_oilbottle_desc", "Group_item_nogroup", 1, 999, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_devilsoul", "Item_nogroup_devilsoul_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_brush", "Item_nogroup_brush_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_easel", "Item_nogroup_easel_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The unfinished picture has no per-run effect; only its last action does anything,
            // raising the picture-finished event.
            AddItem(new Item("Item_picture_unfinished", "Item_picture_unfinished_desc", "Group_item_unfinished_picture", 1, 1, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_item_picture_finished");
            }));
            // Finished pictures come in three tiers sharing one group, with the first integer
            // running 1 to 3.
            AddItem(new Item("Item_picture_finished_level1", "", "Group_item_finished_picture", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_picture_finished_level2", "", "Group_item_finished_picture", 2, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_picture_finished_level3", "", "Group_item_finished_picture", 3, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_picture_exhibition", "", "Group_item_nogroup", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_master_brush", "Item_master_brush_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_picture_exhibition_prize", "Item_nogroup_picture_exhibition_prize_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Beds are six tiers of one group. The second and third actions are exact opposites on
            // max energy, here +45 and -45, so running one and then the other leaves max energy
            // where it was; changing one figure without the other breaks that balance.
            AddItem(new Item("Item_bed_verycheap", "Item_bed_desc", "Group_item_bed", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(45f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-45f);
            }, null));
            // Across the bed tiers the max energy bonus grows 45, 100, 175, 270, 425 and 640, each
            // undone by an equal negative figure.
            AddItem(new Item("Item_bed_cheap", "Item_bed_desc", "Group_item_bed", 2, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(100f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-100f);
            }, null));
            AddItem(new Item("Item_bed_ordinary", "Item_bed_desc", "Group_item_bed", 3, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(175f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-175f);
            }, null));
            AddItem(new Item("Item_bed_expensive", "Item_bed_desc", "Group_item_bed", 4, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(270f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-270f);
            }, null));
            AddItem(new Item("Item_bed_veryexpensive", "Item_bed_desc", "Group_item_bed", 5, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(425f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-425f);
            }, null));
            AddItem(new Item("Item_bed_sumptuous", "Item_bed_desc", "Group_item_bed", 6, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(640f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-640f);
            }, null));
            // Coffee tiers pair two stats: each tier's second action raises max food and max mood
            // and its third lowers both by the same amounts, 60 and 40 at this tier.
            AddItem(new Item("Item_coffee_verycheap", "Item_coffee_desc", "Group_item_coffee", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(60f);
                item.ChangeMaxMood(40f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-60f);
                item.ChangeMaxMood(-40f);
            }, null));
            AddItem(new Item("Item_coffee_cheap", "Item_coffee_desc", "Group_item_coffee", 2, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(90f);
                item.ChangeMaxMood(80f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-90f);
                item.ChangeMaxMood(-80f);
            }, null));
            AddItem(new Item("Item_coffee_ordinary", "Item_coffee_desc", "Group_item_coffee", 3, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(150f);
                item.ChangeMaxMood(120f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-150f);
                item.ChangeMaxMood(-120f);
            }, null));
            AddItem(new Item("Item_coffee_expensive", "Item_coffee_desc", "Group_item_coffee", 4, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(230f);
                item.ChangeMaxMood(200f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-230f);
                item.ChangeMaxMood(-200f);
            }, null));
            AddItem(new Item("Item_coffee_veryexpensive", "Item_coffee_desc", "Group_item_coffee", 5, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(320f);
                item.ChangeMaxMood(300f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-320f);
                item.ChangeMaxMood(-300f);
            }, null));
            // At the top coffee tier the pair is 460 food and 400 mood, again undone exactly by
            // the third action.
            AddItem(new Item("Item_coffee_sumptuous", "Item_coffee_desc", "Group_item_coffee", 6, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(460f);
                item.ChangeMaxMood(400f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-460f);
                item.ChangeMaxMood(-400f);
            }, null));
            // TV tiers touch only max mood, rising 40, 70, 150, 255, 370 and 500 with matching
            // negatives.
            AddItem(new Item("Item_tv_verycheap", "Item_tv_desc", "Group_item_tv", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(40f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-40f);
            }, null));
            AddItem(new Item("Item_tv_cheap", "Item_tv_desc", "Group_item_tv", 2, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(70f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-70f);
            }, null));
            AddItem(new Item("Item_tv_ordinary", "Item_tv_desc", "Group_item_tv", 3, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(150f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-150f);
            }, null));
            AddItem(new Item("Item_tv_expensive", "Item_tv_desc", "Group_item_tv", 4, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(255f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-255f);
            }, null));
            AddItem(new Item("Item_tv_veryexpensive", "Item_tv_desc", "Group_item_tv", 5, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(370f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-370f);
            }, null));
            AddItem(new Item("Item_tv_sumptuous", "Item_tv_desc", "Group_item_tv", 6, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(500f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-500f);
            }, null));
            // Stove tiers touch only max food: 40, 90, 160, 240, 360 and 520, each undone by its
            // negative.
            AddItem(new Item("Item_stove_verycheap", "Item_stove_desc", "Group_item_stove", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(40f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-40f);
            }, null));
            AddItem(new Item("Item_stove_cheap", "Item_stove_desc", "Group_item_stove", 2, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(90f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-90f);
            }, null));
            AddItem(new Item("Item_stove_ordinary", "Item_stove_desc", "Group_item_stove", 3, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(160f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-160f);
            }, null));
            AddItem(new Item("Item_stove_expensive", "Item_stove_desc", "Group_item_stove", 4, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(240f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-240f);
            }, null));
            AddItem(new Item("Item_stove_veryexpensive", "Item_stove_desc", "Group_item_stove", 5, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(360f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-360f);
            }, null));
            AddItem(new Item("Item_stove_sumptuous", "Item_stove_desc", "Group_item_stove", 6, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(520f);
            }, delegate (Item item)
            {
                item.ChangeMaxFood(-520f);
            }, null));
            // Computer tiers raise max mood by 50, 120, 210, 300, 410 and 550 and lower it by the
            // same amount.
            AddItem(new Item("Item_computer_verycheap", "Item_computer_desc", "Group_item_computer", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(50f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-50f);
            }, null));
            AddItem(new Item("Item_computer_cheap", "Item_computer_desc", "Group_item_computer", 2, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(120f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-120f);
            }, null));
            AddItem(new Item("Item_computer_ordinary", "Item_computer_desc", "Group_item_computer", 3, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(210f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-210f);
            }, null));
            AddItem(new Item("Item_computer_expensive", "Item_computer_desc", "Group_item_computer", 4, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(300f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-300f);
            }, null));
            AddItem(new Item("Item_computer_veryexpensive", "Item_computer_desc", "Group_item_computer", 5, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(410f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-410f);
            }, null));
            AddItem(new Item("Item_computer_sumptuous", "Item_computer_desc", "Group_item_computer", 6, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxMood(550f);
            }, delegate (Item item)
            {
                item.ChangeMaxMood(-550f);
            }, null));
            // The in-store marker's predicate is true once more than three days have passed since
            // its Day value, which SetItems restores from a save. Example: with Day 10 it fails on
            // days 11 to 13 and passes from day 14; its action removes the marker.
            AddItem(new Item("Item_nogroup_in_store", "Item_nogroup_in_store_desc", "Group_item_nogroup", 1, 1, true, Item.Type.none, (Item item) => Player.Day() - item.Day > 3, delegate (Item item)
            {
                item.DestroyItemByID("Item_nogroup_in_store");
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Both book pairs work the same way: the unread book is typed study and its last
            // action raises a read event, and the read version sits one step higher in the same
            // group.
            AddItem(new Item("Item_drawingbook_unreaded", "Item_drawingbook_unreaded_desc", "Group_item_drawingbook", 1, 1, true, Item.Type.study, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_item_drawingbook_readed");
            }));
            AddItem(new Item("Item_drawingbook_readed", "Item_drawingbook_readed_desc", "Group_item_drawingbook", 2, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_programmingbook_unreaded", "Item_programmingbook_unreaded_desc", "Group_item_programmingbook", 1, 1, true, Item.Type.study, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_item_programmingbook_readed");
            }));
            AddItem(new Item("Item_programmingbook_readed", "Item_programmingbook_readed_desc", "Group_item_programmingbook", 2, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The unfinished program has 0 in the first integer, while the finished programs of
            // its group run 1 to 7; its last action raises the program-finished event.
            AddItem(new Item("Item_program_unfinished", "Item_program_unfinished_desc", "Group_item_program", 0, 1, true, Item.Type.job, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_item_program_finished");
            }));
            AddItem(new Item("Item_program_finished_level1", "Item_program_finished_level1_desc", "Group_item_program", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_program_finished_level2", "Item_program_finished_level2_desc", "Group_item_program", 2, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_program_finished_level3", "Item_program_finished_level3_desc", "Group_item_program", 3, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_program_finished_level4", "Item_program_finished_level4_desc", "Group_item_program", 4, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_program_finished_level5", "Item_program_finished_level5_desc", "Group_item_program", 5, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_program_finished_level6", "Item_program_finished_level6_desc", "Group_item_program", 6, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_program_finished_level7", "Item_program_finished_level7_desc", "Group_item_program", 7, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_credit_card", "Item_nogroup_credit_card_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
        }

        /// <summary>
        /// Registers five job ladders of seven tiers each, artist, programmer, politician, fishing
        /// and sport, plus one election ticket marker. In each tier the predicate checks energy,
        /// food and, in most ladders, mood against thresholds, and the action adds income and
        /// changes those stats; most tiers below the top raise a promotion event in their last
        /// action.
        /// </summary>
        private void InitJobs()
        {
            // The thresholds equal the amounts spent: energy above 10, food above 5 and mood above
            // 5 against spends of 10, 5 and 5. When the predicate has just passed, none of the
            // three ends at or below zero from this run.
            AddItem(new Item("Job_artist_talent", "Job_artist_talent_desc", "Group_job_artist", 1, 1, true, Item.Type.job, (Item item) => Player.Energy() > 10f && Player.Food() > 5f && Player.Mood() > 5f, delegate (Item item)
            {
                item.ChangeDayIncome(30f);
                item.ChangeEnergy(-10f);
                item.ChangeFood(-5f);
                item.ChangeMood(-5f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_artist_talent");
            }));
            AddItem(new Item("Job_artist_street", "Job_artist_street_desc", "Group_job_artist", 2, 1, true, Item.Type.job, (Item item) => Player.Energy() > 15f && Player.Food() > 7f && Player.Mood() > 7f, delegate (Item item)
            {
                item.ChangeDayIncome(50f);
                item.ChangeEnergy(-15f);
                item.ChangeFood(-7f);
                item.ChangeMood(-7f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_artist_street");
            }));
            // Here the energy threshold is 25 while the spend is 20, so a passing check leaves
            // more than 5 energy; food and mood thresholds equal their spends.
            AddItem(new Item("Job_artist_local_celebrity", "Job_artist_local_celebrity_desc", "Group_job_artist", 3, 1, true, Item.Type.job, (Item item) => Player.Energy() > 25f && Player.Food() > 15f && Player.Mood() > 15f, delegate (Item item)
            {
                item.ChangeDayIncome(90f);
                item.ChangeEnergy(-20f);
                item.ChangeFood(-15f);
                item.ChangeMood(-15f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_artist_local_celebrity");
            }));
            AddItem(new Item("Job_artist_authority", "Job_artist_authority_desc", "Group_job_artist", 4, 1, true, Item.Type.job, (Item item) => Player.Energy() > 35f && Player.Food() > 20f && Player.Mood() > 20f, delegate (Item item)
            {
                item.ChangeDayIncome(180f);
                item.ChangeEnergy(-35f);
                item.ChangeFood(-20f);
                item.ChangeMood(-20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_artist_authority");
            }));
            AddItem(new Item("Job_artist_city_celebrity", "Job_artist_city_celebrity_desc", "Group_job_artist", 5, 1, true, Item.Type.job, (Item item) => Player.Energy() > 45f && Player.Food() > 25f && Player.Mood() > 20f, delegate (Item item)
            {
                item.ChangeDayIncome(300f);
                item.ChangeEnergy(-45f);
                item.ChangeFood(-25f);
                item.ChangeMood(-20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_artist_city_celebrity");
            }));
            AddItem(new Item("Job_artist_pride_country", "Job_artist_pride_country_desc", "Group_job_artist", 6, 1, true, Item.Type.job, (Item item) => Player.Energy() > 55f && Player.Food() > 30f && Player.Mood() > 28f, delegate (Item item)
            {
                item.ChangeDayIncome(1200f);
                item.ChangeEnergy(-55f);
                item.ChangeFood(-30f);
                item.ChangeMood(-28f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_artist_pride_country");
            }));
            // The top artist tier passes null as its last action, so there is no promotion event
            // to raise from it.
            AddItem(new Item("Job_artist_world_celebrity", "Job_artist_world_celebrity_desc", "Group_job_artist", 7, 1, true, Item.Type.job, (Item item) => Player.Energy() > 65f && Player.Food() > 33f && Player.Mood() > 35f, delegate (Item item)
            {
                item.ChangeDayIncome(2025f);
                item.ChangeEnergy(-65f);
                item.ChangeFood(-33f);
                item.ChangeMood(-35f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The programmer ladder uses the artist ladder's thresholds and costs tier for tier,
            // except that tier 3 spends the full 25 energy its predicate requires; incomes are 35,
            // 75, 110, 250, 400, 600 and 950.
            AddItem(new Item("Job_programmer_level1", "Job_programmer_level1_desc", "Group_job_programmer", 1, 1, true, Item.Type.job, (Item item) => Player.Energy() > 10f && Player.Food() > 5f && Player.Mood() > 5f, delegate (Item item)
            {
                item.ChangeDayIncome(35f);
                item.ChangeEnergy(-10f);
                item.ChangeFood(-5f);
                item.ChangeMood(-5f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_programmer_level1");
            }));
            AddItem(new Item("Job_programmer_level2", "Job_programmer_level2_desc", "Group_job_programmer", 2, 1, true, Item.Type.job, (Item item) => Player.Energy() > 15f && Player.Food() > 7f && Player.Mood() > 7f, delegate (Item item)
            {
                item.ChangeDayIncome(75f);
                item.ChangeEnergy(-15f);
                item.ChangeFood(-7f);
                item.ChangeMood(-7f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_programmer_level2");
            }));
            AddItem(new Item("Job_programmer_level3", "Job_programmer_level3_desc", "Group_job_programmer", 3, 1, true, Item.Type.job, (Item item) => Player.Energy() > 25f && Player.Food() > 15f && Player.Mood() > 15f, delegate (Item item)
            {
                item.ChangeDayIncome(110f);
                item.ChangeEnergy(-25f);
                item.ChangeFood(-15f);
                item.ChangeMood(-15f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_programmer_level3");
            }));
            AddItem(new Item("Job_programmer_level4", "Job_programmer_level4_desc", "Group_job_programmer", 4, 1, true, Item.Type.job, (Item item) => Player.Energy() > 35f && Player.Food() > 20f && Player.Mood() > 20f, delegate (Item item)
            {
                item.ChangeDayIncome(250f);
                item.ChangeEnergy(-35f);
                item.ChangeFood(-20f);
                item.ChangeMood(-20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_programmer_level4");
            }));
            AddItem(new Item("Job_programmer_level5", "Job_programmer_level5_desc", "Group_job_programmer", 5, 1, true, Item.Type.job, (Item item) => Player.Energy() > 45f && Player.Food() > 25f && Player.Mood() > 20f, delegate (Item item)
            {
                item.ChangeDayIncome(400f);
                item.ChangeEnergy(-45f);
                item.ChangeFood(-25f);
                item.ChangeMood(-20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_programmer_level5");
            }));
            AddItem(new Item("Job_programmer_level6", "Job_programmer_level6_desc", "Group_job_programmer", 6, 1, true, Item.Type.job, (Item item) => Player.Energy() > 55f && Player.Food() > 30f && Player.Mood() > 28f, delegate (Item item)
            {
                item.ChangeDayIncome(600f);
                item.ChangeEnergy(-55f);
                item.ChangeFood(-30f);
                item.ChangeMood(-28f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_programmer_level6");
            }));
            AddItem(new Item("Job_programmer_level7", "Job_programmer_level7_desc", "Group_job_programmer", 7, 1, true, Item.Type.job, (Item item) => Player.Energy() > 65f && Player.Food() > 33f && Player.Mood() > 35f, delegate (Item item)
            {
                item.ChangeDayIncome(950f);
                item.ChangeEnergy(-65f);
                item.ChangeFood(-33f);
                item.ChangeMood(-35f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The election ticket is a plain marker registered among the jobs; its place here only
            // affects catalogue order.
            AddItem(new Item("Item_nogroup_election_ticket", "Item_nogroup_election_ticket_desc", "Group_item_nogroup", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The politician ladder repeats the programmer thresholds and costs, with incomes 40,
            // 80, 120, 240, 450, 600 and 1200.
            AddItem(new Item("Job_politican_level1", "Job_politican_level1_desc", "Group_job_politican", 1, 1, true, Item.Type.job, (Item item) => Player.Energy() > 10f && Player.Food() > 5f && Player.Mood() > 5f, delegate (Item item)
            {
                item.ChangeDayIncome(40f);
                item.ChangeEnergy(-10f);
                item.ChangeFood(-5f);
                item.ChangeMood(-5f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_politican_level1");
            }));
            AddItem(new Item("Job_politican_level2", "Job_politican_level2_desc", "Group_job_politican", 2, 1, true, Item.Type.job, (Item item) => Player.Energy() > 15f && Player.Food() > 7f && Player.Mood() > 7f, delegate (Item item)
            {
                item.ChangeDayIncome(80f);
                item.ChangeEnergy(-15f);
                item.ChangeFood(-7f);
                item.ChangeMood(-7f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_politican_level2");
            }));
            AddItem(new Item("Job_politican_level3", "Job_politican_level3_desc", "Group_job_politican", 3, 1, true, Item.Type.job, (Item item) => Player.Energy() > 25f && Player.Food() > 15f && Player.Mood() > 15f, delegate (Item item)
            {
                item.ChangeDayIncome(120f);
                item.ChangeEnergy(-25f);
                item.ChangeFood(-15f);
                item.ChangeMood(-15f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_politican_level3");
            }));
            AddItem(new Item("Job_politican_level4", "Job_politican_level4_desc", "Group_job_politican", 4, 1, true, Item.Type.job, (Item item) => Player.Energy() > 35f && Player.Food() > 20f && Player.Mood() > 20f, delegate (Item item)
            {
                item.ChangeDayIncome(240f);
                item.ChangeEnergy(-35f);
                item.ChangeFood(-20f);
                item.ChangeMood(-20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_politican_level4");
            }));
            AddItem(new Item("Job_politican_level5", "Job_politican_level5_desc", "Group_job_politican", 5, 1, true, Item.Type.job, (Item item) => Player.Energy() > 45f && Player.Food() > 25f && Player.Mood() > 20f, delegate (Item item)
            {
                item.ChangeDayIncome(450f);
                item.ChangeEnergy(-45f);
                item.ChangeFood(-25f);
                item.ChangeMood(-20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_politican_level5");
            }));
            AddItem(new Item("Job_politican_level6", "Job_politican_level6_desc", "Group_job_politican", 6, 1, true, Item.Type.job, (Item item) => Player.Energy() > 55f && Player.Food() > 30f && Player.Mood() > 28f, delegate (Item item)
            {
                item.ChangeDayIncome(600f);
                item.ChangeEnergy(-55f);
                item.ChangeFood(-30f);
                item.ChangeMood(-28f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }));
            AddItem(new Item("Job_politican_level7", "Job_politican_level7_desc", "Group_job_politican", 7, 1, true, Item.Type.job, (Item item) => Player.Energy() > 65f && Player.Food() > 33f && Player.Mood() > 35f, delegate (Item item)
            {
                item.ChangeDayIncome(1200f);
                item.ChangeEnergy(-65f);
                item.ChangeFood(-33f);
                item.ChangeMood(-35f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Fishing tiers have their own thresholds, lower at the start with 8, 3 and 4, and
            // again equal to what each run spends; incomes run 35, 65, 110, 230, 390, 550 and
            // 1050.
            AddItem(new Item("Job_fishing_level1", "Job_fishing_level1_desc", "Group_job_fishing", 1, 1, true, Item.Type.job, (Item item) => Player.Energy() > 8f && Player.Food() > 3f && Player.Mood() > 4f, delegate (Item item)
            {
                item.ChangeDayIncome(35f);
                item.ChangeEnergy(-8f);
                item.ChangeFood(-3f);
                item.ChangeMood(-4f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_fishing_level1");
            }));
            AddItem(new Item("Job_fishing_level2", "Job_fishing_level2_desc", "Group_job_fishing", 2, 1, true, Item.Type.job, (Item item) => Player.Energy() > 10f && Player.Food() > 6f && Player.Mood() > 8f, delegate (Item item)
            {
                item.ChangeDayIncome(65f);
                item.ChangeEnergy(-10f);
                item.ChangeFood(-6f);
                item.ChangeMood(-8f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_fishing_level2");
            }));
            AddItem(new Item("Job_fishing_level3", "Job_fishing_level3_desc", "Group_job_fishing", 3, 1, true, Item.Type.job, (Item item) => Player.Energy() > 24f && Player.Food() > 12f && Player.Mood() > 15f, delegate (Item item)
            {
                item.ChangeDayIncome(110f);
                item.ChangeEnergy(-24f);
                item.ChangeFood(-12f);
                item.ChangeMood(-15f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_fishing_level3");
            }));
            AddItem(new Item("Job_fishing_level4", "Job_fishing_level4_desc", "Group_job_fishing", 4, 1, true, Item.Type.job, (Item item) => Player.Energy() > 30f && Player.Food() > 15f && Player.Mood() > 20f, delegate (Item item)
            {
                item.ChangeDayIncome(230f);
                item.ChangeEnergy(-30f);
                item.ChangeFood(-15f);
                item.ChangeMood(-20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_fishing_level4");
            }));
            AddItem(new Item("Job_fishing_level5", "Job_fishing_level5_desc", "Group_job_fishing", 5, 1, true, Item.Type.job, (Item item) => Player.Energy() > 45f && Player.Food() > 25f && Player.Mood() > 20f, delegate (Item item)
            {
                item.ChangeDayIncome(390f);
                item.ChangeEnergy(-45f);
                item.ChangeFood(-25f);
                item.ChangeMood(-20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_fishing_level5");
            }));
            AddItem(new Item("Job_fishing_level6", "Job_fishing_level6_desc", "Group_job_fishing", 6, 1, true, Item.Type.job, (Item item) => Player.Energy() > 55f && Player.Food() > 30f && Player.Mood() > 28f, delegate (Item item)
            {
                item.ChangeDayIncome(550f);
                item.ChangeEnergy(-55f);
                item.ChangeFood(-30f);
                item.ChangeMood(-28f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_fishing_level6");
            }));
            AddItem(new Item("Job_fishing_level7", "Job_fishing_level7_desc", "Group_job_fishing", 7, 1, true, Item.Type.job, (Item item) => Player.Energy() > 65f && Player.Food() > 33f && Player.Mood() > 35f, delegate (Item item)
            {
                item.ChangeDayIncome(1050f);
                item.ChangeEnergy(-65f);
                item.ChangeFood(-33f);
                item.ChangeMood(-35f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Sport tiers test only energy and food, each threshold equal to its spend; mood is
            // raised by each run rather than spent, by 5, 10, 15, 20, then not at all at tier 5,
            // then 35 and 40.
            AddItem(new Item("Job_sport_level1", "Job_sport_level1_desc", "Group_job_sport", 1, 1, true, Item.Type.job, (Item item) => Player.Energy() > 20f && Player.Food() > 15f, delegate (Item item)
            {
                item.ChangeDayIncome(40f);
                item.ChangeEnergy(-20f);
                item.ChangeFood(-15f);
                item.ChangeMood(5f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_sport_level1");
            }));
            AddItem(new Item("Job_sport_level2", "Job_sport_level2_desc", "Group_job_sport", 2, 1, true, Item.Type.job, (Item item) => Player.Energy() > 30f && Player.Food() > 15f, delegate (Item item)
            {
                item.ChangeDayIncome(100f);
                item.ChangeEnergy(-30f);
                item.ChangeFood(-15f);
                item.ChangeMood(10f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_sport_level2");
            }));
            AddItem(new Item("Job_sport_level3", "Job_sport_level3_desc", "Group_job_sport", 3, 1, true, Item.Type.job, (Item item) => Player.Energy() > 35f && Player.Food() > 25f, delegate (Item item)
            {
                item.ChangeDayIncome(150f);
                item.ChangeEnergy(-35f);
                item.ChangeFood(-25f);
                item.ChangeMood(15f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_sport_level3");
            }));
            AddItem(new Item("Job_sport_level4", "Job_sport_level4_desc", "Group_job_sport", 4, 1, true, Item.Type.job, (Item item) => Player.Energy() > 45f && Player.Food() > 25f, delegate (Item item)
            {
                item.ChangeDayIncome(290f);
                item.ChangeEnergy(-45f);
                item.ChangeFood(-25f);
                item.ChangeMood(20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_sport_level4");
            }));
            AddItem(new Item("Job_sport_level5", "Job_sport_level5_desc", "Group_job_sport", 5, 1, true, Item.Type.job, (Item item) => Player.Energy() > 55f && Player.Food() > 35f, delegate (Item item)
            {
                item.ChangeDayIncome(600f);
                item.ChangeEnergy(-55f);
                item.ChangeFood(-35f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_sport_level5");
            }));
            AddItem(new Item("Job_sport_level6", "Job_sport_level6_desc", "Group_job_sport", 6, 1, true, Item.Type.job, (Item item) => Player.Energy() > 70f && Player.Food() > 40f, delegate (Item item)
            {
                item.ChangeDayIncome(800f);
                item.ChangeEnergy(-70f);
                item.ChangeFood(-40f);
                item.ChangeMood(35f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_job_promotion_sport_level6");
            }));
            AddItem(new Item("Job_sport_level7", "Job_sport_level7_desc", "Group_job_sport", 7, 1, true, Item.Type.job, (Item item) => Player.Energy() > 90f && Player.Food() > 50f, delegate (Item item)
            {
                item.ChangeDayIncome(1400f);
                item.ChangeEnergy(-90f);
                item.ChangeFood(-50f);
                item.ChangeMood(40f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
        }

        /// <summary>
        /// Registers skill ladders for drawing, programming, physique, fishing and oratory,
        /// followed by the university entries and a few late items. Skill tiers are typed skill
        /// with always-true predicates; most raise an improve event in their last action, and the
        /// physique and fishing tiers also change max stats in their second action.
        /// </summary>
        private void InitSkills()
        {
            // Drawing, programming and oratory tiers carry no stat effect: tiers 1 to 6 only raise
            // their improvement event, and tier 7 passes null.
            AddItem(new Item("Skill_drawing_level1", "Skill_drawing_level1_desc", "Group_skill_drawing", 1, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_drawing_level1");
            }));
            AddItem(new Item("Skill_drawing_level2", "Skill_drawing_level2_desc", "Group_skill_drawing", 2, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_drawing_level2");
            }));
            AddItem(new Item("Skill_drawing_level3", "Skill_drawing_level3_desc", "Group_skill_drawing", 3, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_drawing_level3");
            }));
            AddItem(new Item("Skill_drawing_level4", "Skill_drawing_level4_desc", "Group_skill_drawing", 4, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_drawing_level4");
            }));
            AddItem(new Item("Skill_drawing_level5", "Skill_drawing_level5_desc", "Group_skill_drawing", 5, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_drawing_level5");
            }));
            AddItem(new Item("Skill_drawing_level6", "Skill_drawing_level6_desc", "Group_skill_drawing", 6, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_drawing_level6");
            }));
            AddItem(new Item("Skill_drawing_level7", "Skill_drawing_level7_desc", "Group_skill_drawing", 7, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Skill_programming_level1", "Skill_programming_level1_desc", "Group_skill_programming", 1, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_programming_level1");
            }));
            AddItem(new Item("Skill_programming_level2", "Skill_programming_level2_desc", "Group_skill_programming", 2, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_programming_level2");
            }));
            AddItem(new Item("Skill_programming_level3", "Skill_programming_level3_desc", "Group_skill_programming", 3, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_programming_level3");
            }));
            AddItem(new Item("Skill_programming_level4", "Skill_programming_level4_desc", "Group_skill_programming", 4, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_programming_level4");
            }));
            AddItem(new Item("Skill_programming_level5", "Skill_programming_level5_desc", "Group_skill_programming", 5, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_programming_level5");
            }));
            AddItem(new Item("Skill_programming_level6", "Skill_programming_level6_desc", "Group_skill_programming", 6, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_programming_level6");
            }));
            AddItem(new Item("Skill_programming_level7", "Skill_programming_level7_desc", "Group_skill_programming", 7, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Physique tiers 1 to 4 mirror a max energy bonus, and from tier 3 a max food bonus,
            // between the second and third actions, +30 and -30 at this tier.
            AddItem(new Item("Skill_physique_level1", "Skill_physique_level1_desc", "Group_skill_physique", 1, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(30f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-30f);
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_physique_level1");
            }));
            AddItem(new Item("Skill_physique_level2", "Skill_physique_level2_desc", "Group_skill_physique", 2, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(80f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-80f);
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_physique_level2");
            }));
            AddItem(new Item("Skill_physique_level3", "Skill_physique_level3_desc", "Group_skill_physique", 3, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(150f);
                item.ChangeMaxFood(30f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-150f);
                item.ChangeMaxFood(-30f);
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_physique_level3");
            }));
            AddItem(new Item("Skill_physique_level4", "Skill_physique_level4_desc", "Group_skill_physique", 4, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(200f);
                item.ChangeMaxFood(50f);
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(-200f);
                item.ChangeMaxFood(-50f);
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_physique_level4");
            }));
            AddItem(new Item("Skill_physique_level5", "Skill_physique_level5_desc", "Group_skill_physique", 5, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(300f);
                item.ChangeMaxFood(100f);
            }, delegate (Item item)
            {
            }, null));
            // Fishing skill tiers raise max stats in their second action, growing from 10 food at
            // tier 1 to 45 energy, 45 food and 25 mood at tier 7.
            AddItem(new Item("Skill_fishing_level1", "Skill_fishing_level1_desc", "Group_skill_fishing", 1, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(10f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_fishing_level1");
            }));
            AddItem(new Item("Skill_fishing_level2", "Skill_fishing_level2_desc", "Group_skill_fishing", 2, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxFood(15f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_fishing_level2");
            }));
            AddItem(new Item("Skill_fishing_level3", "Skill_fishing_level3_desc", "Group_skill_fishing", 3, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(20f);
                item.ChangeMaxFood(30f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_fishing_level3");
            }));
            AddItem(new Item("Skill_fishing_level4", "Skill_fishing_level4_desc", "Group_skill_fishing", 4, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(25f);
                item.ChangeMaxFood(35f);
                item.ChangeMaxMood(10f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_fishing_level4");
            }));
            AddItem(new Item("Skill_fishing_level5", "Skill_fishing_level5_desc", "Group_skill_fishing", 5, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(35f);
                item.ChangeMaxFood(45f);
                item.ChangeMaxMood(20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_fishing_level5");
            }));
            AddItem(new Item("Skill_fishing_level6", "Skill_fishing_level6_desc", "Group_skill_fishing", 6, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(40f);
                item.ChangeMaxFood(45f);
                item.ChangeMaxMood(20f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_fishing_level6");
            }));
            AddItem(new Item("Skill_fishing_level7", "Skill_fishing_level7_desc", "Group_skill_fishing", 7, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.ChangeMaxEnergy(45f);
                item.ChangeMaxFood(45f);
                item.ChangeMaxMood(25f);
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Skill_oratory_level1", "Skill_oratory_level1_desc", "Group_skill_oratory", 1, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_oratory_level1");
            }));
            AddItem(new Item("Skill_oratory_level2", "Skill_oratory_level2_desc", "Group_skill_oratory", 2, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_oratory_level2");
            }));
            AddItem(new Item("Skill_oratory_level3", "Skill_oratory_level3_desc", "Group_skill_oratory", 3, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_oratory_level3");
            }));
            AddItem(new Item("Skill_oratory_level4", "Skill_oratory_level4_desc", "Group_skill_oratory", 4, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_oratory_level4");
            }));
            AddItem(new Item("Skill_oratory_level5", "Skill_oratory_level5_desc", "Group_skill_oratory", 5, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_oratory_level5");
            }));
            AddItem(new Item("Skill_oratory_level6", "Skill_oratory_level6_desc", "Group_skill_oratory", 6, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                item.DoEventByID("Event_improve_skill_oratory_level6");
            }));
            AddItem(new Item("Skill_oratory_level7", "Skill_oratory_level7_desc", "Group_skill_oratory", 7, 1, true, Item.Type.skill, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Completion marker handed out by the university study entry's last action; it is the
            // only entry with this group key.
            AddItem(new Item("Item_none_university_study_complete", "Item_none_university_study_complete_desc", "Group_item_none", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // Each run of the study costs 3 income, 1.5 energy, 0.7 food and 1 mood with no
            // predicate gate, so nothing here stops the stats from going negative.
            AddItem(new Item("Item_university_study", "Item_university_study_desc", "Group_item_university", 1, 1, true, Item.Type.study, (Item item) => true, delegate (Item item)
            {
                item.ChangeDayIncome(-3f);
                item.ChangeEnergy(-1.5f);
                item.ChangeFood(-0.7f);
                item.ChangeMood(-1f);
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
                // The ID given here has to match the completion marker registered above exactly.
                item.GiveItemByID("Item_none_university_study_complete");
            }));
            // The degree shares the university group one step above the study entry and has no
            // behaviour of its own.
            AddItem(new Item("Item_university_degree", "Item_university_degree_desc", "Group_item_university", 2, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The invitation's group is string.Empty, so HaveItemFromGroup always ignores it,
            // while GetItemFromGroup and MaxLevelFromGroup called with an empty key would still
            // match it once owned.
            AddItem(new Item("Item_university_party_invitation", "Item_university_party_invitation_desc", string.Empty, 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
                // The action removes the invitation on days divisible by 10 unless the item's
                // check field is set. Example: on day 20 with check false it is destroyed; on day
                // 21, or on day 20 with check true, it stays. Day 0 also passes the modulo test.
                if (Player.Day() % 10 == 0 && !item.check)
                {
                    item.Destroy();
                }
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // A second empty-group marker, with the same limits on group queries as the
            // invitation.
            AddItem(new Item("Item_university_party_inside", "Item_university_party_inside_desc", string.Empty, 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The sport match marker and the stackable golden cup below have no behaviour; they
            // only matter through ownership queries.
            AddItem(new Item("Item_sport_match", "Item_sport_match_desc", "Group_item_nogroup", 1, 1, true, Item.Type.none, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_golden_cup", "Item_golden_cup_desc", "Group_item_nogroup", 1, 99, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            AddItem(new Item("Item_nogroup_mirror", "Item_nogroup_mirror_desc", "Group_item_nogroup", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
            // The anti-theft system is the only member of its group, so a group query on it works
            // as an ownership test for this one ID.
            AddItem(new Item("Item_antitheft_system", "Item_antitheft_system_desc", "Group_item_antitheft_system", 1, 1, true, Item.Type.item, (Item item) => true, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, delegate (Item item)
            {
            }, null));
        }
    }
}
