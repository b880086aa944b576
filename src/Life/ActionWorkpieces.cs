/*
 * Builds and holds one registry of player actions. Each action pairs a check lambda, which reads
 * item, event and day state, with a do lambda, which changes money, stats, item progress and
 * inventory. The first read of Instance runs the private constructor, which fills the list with
 * the default set through AddAction and skips duplicate IDs. The static helpers look actions up by
 * ID or filter them by their check, so callers normally ask CheckActionByID or GetCheckedActions
 * before DoActionByID. Actions chain together only through shared state: one do-step gives,
 * replaces or destroys items, or raises events, that another action's check then tests.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


namespace Life
{
    /// <summary>
    /// Keeps a single list of Action objects behind static members that all go through one lazily
    /// created instance. Every lookup is a linear search by ID over that list.
    /// </summary>
    class ActionWorkpieces
    {
        /// <summary>
        /// Private, so the only instance comes from Instance. The m_allActions field initializer
        /// runs before this constructor body, so SetDefault always finds a list ready to clear and
        /// fill.
        /// </summary>
        private ActionWorkpieces()
        {
            SetDefault();
        }

        /// <summary>
        /// Null until Instance is first read. Nothing in this class reassigns it afterwards, so
        /// SetDefault is the only way the list is rebuilt.
        /// </summary>
        private static ActionWorkpieces m_instance;

        /// <summary>
        /// The first read builds the instance, which registers every default action and writes the
        /// count to the Unity log. Every later read returns that same object.
        /// </summary>
        public static ActionWorkpieces Instance
        {
            get
            {
                if (m_instance == null) { m_instance = new ActionWorkpieces(); }   //New instance
                return m_instance;
            }
        }

        /// <summary>
        /// An unknown ID returns false rather than throwing, so it just looks unavailable. For a
        /// known ID, the result is whatever that action's check lambda returns against the current
        /// item, event and day state.
        /// </summary>
        public static bool CheckActionByID(string id)
        {
            Action a = Instance.m_allActions.Find(x => (x.ID == id));
            if (a == null)
                return false;
            return a.OnCheck();
        }

        /// <summary>
        /// Unknown IDs are ignored silently. OnDo runs without OnCheck being called first, so a
        /// caller that needs the gate must test CheckActionByID itself. Several do-steps read items
        /// or levels that only their check guarantees are present.
        /// </summary>
        public static void DoActionByID(string id)
        {
            Action a = Instance.m_allActions.Find(x => (x.ID == id));
            if (a == null)
                return;
            a.OnDo();
        }



        /// <summary>
        /// Returns null when no action has the ID. Find yields the first match, and AddAction keeps
        /// IDs unique, so there is at most one match.
        /// </summary>
        public static Action GetActionByID(string id)
        {
            return Instance.m_allActions.Find(x => (x.ID == id));
        }

        /// <summary>
        /// Returns the registry list itself, not a copy. Adding to or removing from the returned
        /// list changes what every other lookup here sees.
        /// </summary>
        public static List<Action> GetAllActions()
        {
            return Instance.m_allActions;
        }

        /// <summary>
        /// Builds a new list on each call by running every registered check in registration order,
        /// so the result follows the order InitDefaultActions used. Each call evaluates all checks,
        /// so its cost grows with the number of registered actions.
        /// </summary>
        public static List<Action> GetCheckedActions()
        {
            return Instance.m_allActions.FindAll(x => (x.OnCheck()));
        }

        /// <summary>
        /// Registration order is kept. IDs are unique within the list because AddAction rejects
        /// repeats.
        /// </summary>
        List<Action> m_allActions = new List<Action>();

        /// <summary>
        /// Compares by ID only. A second action with an existing ID is dropped with a warning and
        /// the first one stays, so registering again cannot replace behaviour. Each add is a linear
        /// search, so filling the whole list grows with the square of its size.
        /// </summary>
        public void AddAction(Action a)
        {
            var r = m_allActions.Find(x => (x.ID == a.ID));
            if (r != null)
            {
                Debug.LogWarning("Already exist: " + a.ID);
                return;
            }
            m_allActions.Add(a);
        }


        /// <summary>
        /// Clearing first makes this a full reset. Any action added through AddAction after startup
        /// is dropped, and calling it twice does not double the list. The logged count is what
        /// remains after duplicates are skipped.
        /// </summary>
        public void SetDefault()
        {
            m_allActions.Clear();
            InitDefaultActions();
            Debug.Log("Loaded " + m_allActions.Count + " actions");
        }

        /// <summary>
        /// Each registration passes, in order, an ID, a description key, a check lambda deciding
        /// availability, a do lambda applying effects, a category and a final flag. Checks here
        /// only read state. Do-steps change stats and inventory mostly through the action object
        /// passed in as a, and sometimes through ItemWorkpieces or Player directly.
        /// </summary>
        public void InitDefaultActions()
        {
            // Offered whenever the city place item is held. The do-step changes only energy, food
            // and mood, each by less than one point.
            AddAction(new Action("Action_earn_dollar", "Action_earn_dollar_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_place_city");
            }
            , (a) =>
            {
                a.ChangeEnergy(-0.95f);
                a.ChangeFood(-0.9f);
                a.ChangeMood(-0.7f);
            }
            , Action.Categories.none, true));

            // Needs both the city and at least one devilsoul item. Every effect scales with the
            // devilsoul count. With 2 held: money +2, energy -1.2-1.8 = -3.0, food -0.8-1.0 =
            // -1.8, mood -0.9-0.4 = -1.3.
            AddAction(new Action("Action_earn_two_dollar", "Action_earn_two_dollar_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_place_city") && ItemWorkpieces.Have("Item_nogroup_devilsoul");
            }
            , (a) =>
            {
                // The count is read on every run rather than captured once, so the gain follows
                // whatever count is held at the time.
                int count = ItemWorkpieces.GetItemByID("Item_nogroup_devilsoul").Count;
                a.ChangeMoney(count);
                a.ChangeEnergy(-1.2f - 0.9f * count);
                a.ChangeFood(-0.8f - 0.5f * count);
                a.ChangeMood(-0.9f - 0.2f * count);
            }
            , Action.Categories.none, true));

            // Hotel sleep is offered only in the city while no house-group item is owned, so
            // buying any home removes it from the available actions.
            AddAction(new Action("Action_sleep_hotel", "Action_sleep_hotel_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_place_city") && !ItemWorkpieces.HaveItemFromGroup("Group_item_house");
            }
            , (a) =>
            {
                a.ChangeMoney(-10f);
                a.ChangeEnergy(50);
                a.ChangeFood(-5);
                a.ChangeMood(5);
            }
            , Action.Categories.none, true));


            // Energy grows with the best bed level. A level 2 bed gives 20 + 40 = 60 energy, while
            // food and mood fall by 10 at every level.
            AddAction(new Action("Action_sleep_bed", "Action_sleep_bed_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_bed");
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_bed");
                a.ChangeEnergy(20 + 20 * max_lvl);
                a.ChangeFood(-10);
                a.ChangeMood(-10);
            }
            , Action.Categories.none, true));

            // Offered only to a home owner with no bed, so it is the counterpart of sleeping in a
            // bed. Buying the first bed hides this action and shows the bed action instead.
            AddAction(new Action("Action_sleep_house", "Action_sleep_house_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_house") && !ItemWorkpieces.HaveItemFromGroup("Group_item_bed");
            }
            , (a) =>
            {
                a.ChangeEnergy(20);
                a.ChangeFood(-5);
                a.ChangeMood(-5);
            }
            , Action.Categories.none, true));


            // Both the price and the energy gain rise with the coffee machine level. At level 2,
            // money changes by -5-60 = -65 and energy by 50+60 = 110. The food and mood gains are
            // fixed.
            AddAction(new Action("Action_make_coffee", "Action_make_coffee_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_coffee");
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_coffee");
                a.ChangeMoney(-5 - 30 * max_lvl);
                a.ChangeEnergy(50 + 30 * max_lvl);
                a.ChangeFood(5);
                a.ChangeMood(15);
            }
            , Action.Categories.none, true));

            // Uses the same gate as hotel sleep (city and no house), so both disappear together
            // once a home is bought.
            AddAction(new Action("Action_eat_hamburger", "Action_eat_hamburger_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_place_city") && !ItemWorkpieces.HaveItemFromGroup("Group_item_house");
            }
            , (a) =>
            {
                a.ChangeMoney(-4f);
                a.ChangeEnergy(-2f);
                a.ChangeFood(40f);
                a.ChangeMood(-1f);
            }
            , Action.Categories.none, true));


            // Any house enables it, but the stove level shapes the result even when no stove
            // condition is checked. The cost follows the game day: on day 500, money changes by
            // -(500 / 250) = -2, computed in floating point because of the 250f literal. With a
            // stove level of 0: energy -5, food +20, mood -5. At level 2: energy -15, food +80,
            // mood -7.
            AddAction(new Action("Action_cook_house", "Action_cook_house_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_house");
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_stove");
                a.ChangeMoney(-(Player.Day() / 250f));
                a.ChangeEnergy(-5 - max_lvl * 5);
                a.ChangeFood(20 + 30 * max_lvl);
                a.ChangeMood(-5 - max_lvl);
            }
            , Action.Categories.none, true));


            // Offered in the city only while neither a TV nor a computer is owned, so buying
            // either one removes the cinema.
            AddAction(new Action("Action_cinema", "Action_cinema_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_place_city") && !ItemWorkpieces.HaveItemFromGroup("Group_item_tv") && !ItemWorkpieces.HaveItemFromGroup("Group_item_computer");
            }
            , (a) =>
            {
                a.ChangeMoney(-6f);
                a.ChangeEnergy(-5f);
                a.ChangeFood(-5f);
                a.ChangeMood(30f);
            }
            , Action.Categories.none, true));

            // Offered with any TV. Only the mood gain depends on the TV level; energy rises by a
            // fixed 5 and food falls by 10.
            AddAction(new Action("Action_watch_tv", "Action_watch_tv_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_tv");
            }
            , (a) =>
            {
                // A level 2 TV gives 50 mood, and a level 2 computer (Action_play_computer) gives 65.
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_tv");
                a.ChangeMood(10 + 20 * max_lvl);
                a.ChangeFood(-10);
                a.ChangeEnergy(5);
            }
            , Action.Categories.none, true));

            // Same shape as the TV action but with steeper mood scaling, and food falls by 15
            // instead of 10.
            AddAction(new Action("Action_play_computer", "Action_play_computer_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_computer");
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_computer");
                a.ChangeMood(15 + 25 * max_lvl);
                a.ChangeFood(-15);
                a.ChangeEnergy(5);
            }
            , Action.Categories.none, true));



            // The check stops the action once the book's Progress reaches 1. At 0.01 per read, a
            // book starting from 0 takes 100 reads.
            AddAction(new Action("Action_read_drawing_book", "Action_read_drawing_book_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_drawingbook_unreaded") && (ItemWorkpieces.GetItemByID("Item_drawingbook_unreaded").Progress < 1f);
            }
            , (a) =>
            {
                a.ChangeProgress("Item_drawingbook_unreaded", 1 * 0.01f);
                a.ChangeEnergy(-8);
                a.ChangeFood(-5);
                a.ChangeMood(3);
            }
            , Action.Categories.skill, false));

            // Needs the read drawing book. The check hides the action once a brush is held, so
            // only one brush is ever bought through it.
            AddAction(new Action("Action_buy_brush", "Action_buy_brush_desc", (a) =>
            {
                return !ItemWorkpieces.Have("Item_nogroup_brush") && ItemWorkpieces.Have("Item_drawingbook_readed");
            }
            , (a) =>
            {
                a.ChangeMoney(-100);
                a.GiveItemByID("Item_nogroup_brush");
            }
            , Action.Categories.buysell, false));

            // Same gate as the brush, for the easel. Drawing needs both tools, so 350 in total is
            // spent before the first picture.
            AddAction(new Action("Action_buy_easel", "Action_buy_easel_desc", (a) =>
            {
                return !ItemWorkpieces.Have("Item_nogroup_easel") && ItemWorkpieces.Have("Item_drawingbook_readed");
            }
            , (a) =>
            {
                a.ChangeMoney(-250);
                a.GiveItemByID("Item_nogroup_easel");
            }
            , Action.Categories.buysell, false));

            // Needs a drawing skill, a brush and an easel. None of these is consumed by drawing.
            AddAction(new Action("Action_draw_picture", "Action_draw_picture_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_skill_drawing") && ItemWorkpieces.Have("Item_nogroup_brush") && ItemWorkpieces.Have("Item_nogroup_easel");
            }
            , (a) =>
            {
                // This 1% roll comes before everything else, so the muse event can fire on any
                // call, including one that only hands out a new canvas.
                if (UnityEngine.Random.value < 0.01f)
                {
                    a.DoEventByID("Event_item_picture_muse");
                }
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_skill_drawing");
                // With no unfinished picture, the call only gives one and adds no progress; later
                // calls advance it. Progress per call shrinks as skill grows. At level 2, the
                // picture gains 0.015 / 2 = 0.0075 and the skill group gains 0.01 / 4 = 0.0025.
                // The stat changes after the branch apply on both paths: at level 2, energy -12,
                // food -8, mood +7.
                if (ItemWorkpieces.Have("Item_picture_unfinished"))
                {
                    a.ChangeProgress("Item_picture_unfinished", (1 * 0.015f) / max_lvl);
                    a.ChangeProgressGroup("Group_skill_drawing", (1 * 0.01f) / (max_lvl * 2));
                }
                else
                {
                    a.GiveItemByID("Item_picture_unfinished");
                }
                a.ChangeEnergy(-10 - max_lvl);
                a.ChangeFood(-6 - max_lvl);
                a.ChangeMood(5 + max_lvl);
            }
            , Action.Categories.job, true));


            // Each sale destroys the finished picture of that tier and pays by tier: 350, 1000 and
            // 2500 for levels 1 to 3.
            AddAction(new Action("Action_sell_picture_level1", "Action_sell_picture_level1_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_picture_finished_level1");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_picture_finished_level1");
                a.ChangeMoney(350);
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_sell_picture_level2", "Action_sell_picture_level2_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_picture_finished_level2");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_picture_finished_level2");
                a.ChangeMoney(1000);
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_sell_picture_level3", "Action_sell_picture_level3_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_picture_finished_level3");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_picture_finished_level3");
                a.ChangeMoney(2500);
            }
            , Action.Categories.buysell, true));

            // Swaps a level 3 picture for the exhibition item instead of selling it. The check
            // allows only one exhibition item at a time. Compared with selling, the player forgoes
            // 2500 and pays 4500.
            AddAction(new Action("Action_send_picture_exhibition", "Action_send_picture_exhibition_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_picture_finished_level3") && !ItemWorkpieces.Have("Item_picture_exhibition");
            }
            , (a) =>
            {
                a.ReplaceItems("Item_picture_finished_level3", "Item_picture_exhibition");
                a.ChangeMoney(-4500f);
                a.ChangeMood(20f);
            }
            , Action.Categories.none, true));



            // Offered only while the held drawing skill item reports Improvable. Each course adds
            // 0.1 to group progress, so ten courses add a full 1.0. The fee is 300 per current
            // level, so a course at level 2 costs 600.
            AddAction(new Action("Action_drawing_courses", "Action_drawing_courses_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_skill_drawing") && ItemWorkpieces.GetItemFromGroup("Group_skill_drawing").Improvable;
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_skill_drawing");
                a.ChangeProgressGroup("Group_skill_drawing", 1 * 0.1f);
                a.ChangeMoney(-(300f * max_lvl));
                a.ChangeEnergy(-10);
                a.ChangeFood(-5);
            }
            , Action.Categories.skill, false));

            // All conditions must hold: no job at all, a drawing skill above level 1, no artist
            // job already, and a university degree. It gives the first artist job item, which
            // opens the artist work action.
            AddAction(new Action("Action_begin_artist_career", "Action_begin_artist_career_desc", (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_skill_drawing");
                return !ItemWorkpieces.HaveJob() && ItemWorkpieces.HaveItemFromGroup("Group_skill_drawing") && max_lvl > 1 && !ItemWorkpieces.HaveItemFromGroup("Group_job_artist") && ItemWorkpieces.Have("Item_university_degree");
            }
            , (a) =>
            {
                a.GiveItemByID("Job_artist_talent");
            }
            , Action.Categories.job, false));


            // Work is offered only while the artist job item is still Improvable. At job level 3:
            // job progress 0.005 / 3 ≈ 0.00167, drawing skill 0.002 / 3 ≈ 0.00067, energy -9, food
            // -6, mood -7.
            AddAction(new Action("Action_work_artist", "Action_work_artist_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_artist") && ItemWorkpieces.GetItemFromGroup("Group_job_artist").Improvable;
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_job_artist");
                a.ChangeProgressGroup("Group_job_artist", (1 * 0.005f) / max_lvl);
                a.ChangeProgressGroup("Group_skill_drawing", (1 * 0.002f) / max_lvl);
                a.ChangeEnergy(-6 - max_lvl);
                a.ChangeFood(-3 - max_lvl);
                a.ChangeMood(-10 + max_lvl);
            }
            , Action.Categories.job, false));

            // Agree and disagree share the same gate, and both destroy the invitation, so running
            // either one removes the other from the list. The large mood and energy changes are
            // applied before the maximum mood and energy are raised.
            AddAction(new Action("Action_university_party_agree", "Action_university_party_agree_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_university_party_invitation");
            }
            , (a) =>
            {
                a.GiveItemByID("Item_university_party_inside");
                a.DestroyItemByID("Item_university_party_invitation");
                a.ChangeMood(300);
                a.ChangeEnergy(-20);
                a.ChangeMaxMood(10);
                a.ChangeMaxEnergy(20);
            }
            , Action.Categories.none, true));

            // Only consumes the invitation, with no stat change.
            AddAction(new Action("Action_university_party_disagree", "Action_university_party_disagree_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_university_party_invitation");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_university_party_invitation");
            }
            , Action.Categories.none, false));

            // Not offered before day 100, and never offered while studying or once a degree is
            // held.
            AddAction(new Action("Action_university_begin", "Action_university_begin_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_place_city") && !ItemWorkpieces.Have("Item_university_study") && !ItemWorkpieces.Have("Item_university_degree") && Player.Day() >= 100;
            }
            , (a) =>
            {
                a.GiveItemByID("Item_university_study");
            }
            , Action.Categories.skill, false));

            // Adds 0.005 progress per call, so 200 calls add a full 1.0 to the study item.
            AddAction(new Action("Action_university_study", "Action_university_study_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_university_study");
            }
            , (a) =>
            {
                a.ChangeEnergy(-3);
                a.ChangeFood(-1);
                a.ChangeMood(-3);
                a.ChangeProgress("Item_university_study", 1 * 0.005f);
            }
            , Action.Categories.skill, false));

            // Leaving is routed through a confirmation message instead of acting at once.
            AddAction(new Action("Action_university_left", "Action_university_left_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_university_study");
            }
            , (a) =>
            {
                // No message is sent when a.check is true. Otherwise nothing changes right away:
                // the study item is destroyed only inside the callback, when a handler of the
                // NeedConfirmation message invokes it. The callback uses ItemWorkpieces directly,
                // not a.
                if (!a.check)
                Observer.OnAction("NeedConfirmation", a.ID, a.DescriptionID, null, () =>
                {
                    ItemWorkpieces.DestroyItemByID("Item_university_study");
                });
            }
            , Action.Categories.skill, false));

            // Unlocked by the Event_open_mirror event. Once a mirror is held, the check hides the
            // action.
            AddAction(new Action("Action_buy_mirror", "Action_buy_mirror_desc", (a) =>
            {
                return !ItemWorkpieces.Have("Item_nogroup_mirror") && EventWorkpieces.EventOccured("Event_open_mirror");
            }
            , (a) =>
            {
                a.ChangeMoney(-950);
                a.GiveItemByID("Item_nogroup_mirror");
            }
            , Action.Categories.buysell, false));

            // The level cap sits in the check, so oratory training stops being offered at level 7.
            AddAction(new Action("Action_develop_oratory", "Action_develop_oratory_desc", (a) =>
            {
                int oratory_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_skill_oratory");
                return ItemWorkpieces.Have("Item_nogroup_mirror") && oratory_lvl < 7;
            }
            , (a) =>
            {
                int oratory_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_skill_oratory");
                // The level is used as a divisor below, so a level of 0 is raised to 1. The level
                // is read before the skill item is given, so the first training call always uses
                // 1. At level 3: skill progress 0.01 / 3 ≈ 0.0033, energy -15.3, food -8.5, mood
                // -3.3.
                if (oratory_lvl == 0) { oratory_lvl = 1; }
                if (!ItemWorkpieces.HaveItemFromGroup("Group_skill_oratory"))
                {
                    a.GiveItemByID("Skill_oratory_level1");
                }
                a.ChangeProgressGroup("Group_skill_oratory", (1 * 0.01f) / oratory_lvl);
                a.ChangeEnergy(-12 - 1.1f * oratory_lvl);
                a.ChangeFood(-7 - 0.5f * oratory_lvl);
                a.ChangeMood(-3 - 0.1f * oratory_lvl);
            }
            , Action.Categories.skill, false));

            // Same gate and rate as the drawing book: 0.01 per read, so 100 reads add a full 1.0.
            AddAction(new Action("Action_read_programmingbook", "Action_read_programmingbook_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_programmingbook_unreaded") && (ItemWorkpieces.GetItemByID("Item_programmingbook_unreaded").Progress < 1f);
            }
            , (a) =>
            {
                a.ChangeProgress("Item_programmingbook_unreaded", 1 * 0.01f);
                a.ChangeEnergy(-9f);
                a.ChangeFood(-6f);
                a.ChangeMood(-2f);

            }
            , Action.Categories.skill, false));

            // Needs a credit card, no item from the programming book group (read or unread), and
            // the unlocking event, so the book can be bought only while none is held.
            AddAction(new Action("Action_buy_book_programming", "Action_buy_book_programming_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_credit_card") && !ItemWorkpieces.HaveItemFromGroup("Group_item_programmingbook") && EventWorkpieces.EventOccured("Event_open_programming_book");
            }
            , (a) =>
            {
                a.ChangeMoney(-300);
                a.GiveItemByID("Item_programmingbook_unreaded");
            }
            , Action.Categories.buysell, false));

            // Needs a programming skill and a computer of any level.
            AddAction(new Action("Action_develop_program", "Action_develop_program_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_skill_programming") && ItemWorkpieces.HaveItemFromGroup("Group_item_computer");
            }
            , (a) =>
            {
                int programming_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_skill_programming");
                int computer_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_computer");
                // With no unfinished program, the call only gives one. Later calls move faster
                // with a better computer and slower with more skill. With programming 2 and
                // computer 3, the program gains (0.005 + 0.015) / (2 / 2) = 0.02 and the skill
                // gains 0.01 / 4 = 0.0025. The divisions are in floating point because of the
                // float literals.
                if (ItemWorkpieces.Have("Item_program_unfinished"))
                {
                    a.ChangeProgress("Item_program_unfinished", (1 * (0.005f + 0.005f * computer_lvl)) / (programming_lvl / 2f));
                    a.ChangeProgressGroup("Group_skill_programming", (1 * 0.01f) / (programming_lvl + programming_lvl));
                }
                else
                {
                    a.GiveItemByID("Item_program_unfinished");
                }
                // Applied on both branches. At programming level 2: energy -14, food -8, mood -7.
                a.ChangeEnergy(-10 - programming_lvl * 2);
                a.ChangeFood(-6 - 1 * programming_lvl);
                a.ChangeMood(-5 - programming_lvl);
            }
            , Action.Categories.job, false));

            // Program tiers 1 to 7 sell for 50, 100, 180, 250, 400, 600 and 1000. Each sale pays
            // and then destroys the matching finished program.
            AddAction(new Action("Action_sell_program_level1", "Action_sell_program_level1_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_program_finished_level1");
            }
            , (a) =>
            {
                a.ChangeMoney(50);
                a.DestroyItemByID("Item_program_finished_level1");
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_sell_program_level2", "Action_sell_program_level2_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_program_finished_level2");
            }
            , (a) =>
            {
                a.ChangeMoney(100);
                a.DestroyItemByID("Item_program_finished_level2");
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_sell_program_level3", "Action_sell_program_level3_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_program_finished_level3");
            }
            , (a) =>
            {
                a.ChangeMoney(180);
                a.DestroyItemByID("Item_program_finished_level3");
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_sell_program_level4", "Action_sell_program_level4_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_program_finished_level4");
            }
            , (a) =>
            {
                a.ChangeMoney(250);
                a.DestroyItemByID("Item_program_finished_level4");
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_sell_program_level5", "Action_sell_program_level5_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_program_finished_level5");
            }
            , (a) =>
            {
                a.ChangeMoney(400);
                a.DestroyItemByID("Item_program_finished_level5");
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_sell_program_level6", "Action_sell_program_level6_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_program_finished_level6");
            }
            , (a) =>
            {
                a.ChangeMoney(600);
                a.DestroyItemByID("Item_program_finished_level6");
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_sell_program_level7", "Action_sell_program_level7_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_program_finished_level7");
            }
            , (a) =>
            {
                a.ChangeMoney(1000);
                a.DestroyItemByID("Item_program_finished_level7");
            }
            , Action.Categories.buysell, true));



            // Unlike the artist start, skill level 1 is enough here. It still requires no current
            // job and a degree.
            AddAction(new Action("Action_begin_programmer_career", "Action_begin_programmer_career_desc", (a) =>
            {
                int programmer_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_skill_programming");
                return !ItemWorkpieces.HaveJob() && programmer_lvl >= 1 && !ItemWorkpieces.HaveItemFromGroup("Group_job_programmer") && ItemWorkpieces.Have("Item_university_degree");
            }
            , (a) =>
            {
                a.GiveItemByID("Job_programmer_level1");
            }
            , Action.Categories.job, false));


            // Offered while the programmer job item is Improvable. At job level 2: job progress
            // 0.005, programming skill 0.002, energy -9, food -4, mood -7.
            AddAction(new Action("Action_work_programmer", "Action_work_programmer_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_programmer") && ItemWorkpieces.GetItemFromGroup("Group_job_programmer").Improvable;
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_job_programmer");
                a.ChangeProgressGroup("Group_job_programmer", (1 * 0.01f) / max_lvl);
                a.ChangeProgressGroup("Group_skill_programming", (1 * 0.004f) / max_lvl);
                a.ChangeEnergy(-7 - max_lvl);
                a.ChangeFood(-2 - max_lvl);
                a.ChangeMood(-9 + max_lvl);
            }
            , Action.Categories.job, false));


            // Opens only after the invitation event has occurred. No skill or degree is checked.
            AddAction(new Action("Action_begin_politican_career", "Action_begin_politican_career_desc", (a) =>
            {
                return !ItemWorkpieces.HaveJob() && EventWorkpieces.EventOccured("Event_job_politican_invitation") && !ItemWorkpieces.HaveItemFromGroup("Group_job_politican");
            }
            , (a) =>
            {
                a.GiveItemByID("Job_politican_level1");
            }
            , Action.Categories.job, false));

            // Uses the same stat formula as programmer work, but only the job group gains
            // progress.
            AddAction(new Action("Action_work_politican", "Action_work_politican_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_politican") && ItemWorkpieces.GetItemFromGroup("Group_job_politican").Improvable;
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_job_politican");
                a.ChangeProgressGroup("Group_job_politican", (1 * 0.01f) / max_lvl);
                a.ChangeEnergy(-7 - max_lvl);
                a.ChangeFood(-2 - max_lvl);
                a.ChangeMood(-9 + max_lvl);
            }
            , Action.Categories.job, false));

            // The ticket is destroyed and 3000 is paid before the roll, so both are lost on the
            // losing branch too. Random.value lies in [0, 1], so <= 0.1 gives about a one-in-ten
            // win.
            AddAction(new Action("Action_participate_election", "Action_participate_election_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_election_ticket");
            }
            , (a) =>
            {
                a.ChangeMoney(-3000);
                a.DestroyItemByID("Item_nogroup_election_ticket");
                if (UnityEngine.Random.value <= 0.1f)
                {
                    a.DoEventByID("Event_job_promotion_politican_level6");
                }
                else
                {
                    a.DoEventByID("Event_lose_presidential_election");
                }
            }
            , Action.Categories.job, false));

            // Same opening pattern as the politician career, keyed to the fishing invitation
            // event.
            AddAction(new Action("Action_begin_fishing_career", "Action_begin_fishing_career_desc", (a) =>
            {
                return !ItemWorkpieces.HaveJob() && EventWorkpieces.EventOccured("Event_job_fishing_invitation") && !ItemWorkpieces.HaveItemFromGroup("Group_job_fishing");
            }
            , (a) =>
            {
                a.GiveItemByID("Job_fishing_level1");
            }
            , Action.Categories.job, false));

            // At job level 2: progress 0.005, energy -10, food -3, mood 0. Mood turns positive
            // from level 3 upward.
            AddAction(new Action("Action_work_fishing", "Action_work_fishing_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_fishing") && ItemWorkpieces.GetItemFromGroup("Group_job_fishing").Improvable;
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_job_fishing");
                a.ChangeProgressGroup("Group_job_fishing", (1 * 0.01f) / max_lvl);
                a.ChangeEnergy(-8 - max_lvl);
                a.ChangeFood(-1 - max_lvl);
                a.ChangeMood(-2 + max_lvl);
            }
            , Action.Categories.job, false));

            // Only a credit card is needed. The first visit creates the physique skill.
            AddAction(new Action("Action_gym", "Action_gym_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_credit_card");
            }
            , (a) =>
            {
                // The skill is given before its level is read, so the divisor and price multiplier
                // use the level of the item just given. At level 2: progress 0.005, money -10,
                // energy -12, food -6.
                if (!ItemWorkpieces.HaveItemFromGroup("Group_skill_physique"))
                {
                    a.GiveItemByID("Skill_physique_level1");
                }
                int physique_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_skill_physique");
                a.ChangeProgressGroup("Group_skill_physique", (1 * 0.01f) / physique_lvl);
                a.ChangeMoney(-5f * physique_lvl);
                a.ChangeEnergy(-8 - physique_lvl * 2f);
                a.ChangeFood(-4 - physique_lvl);
            }
            , Action.Categories.skill, false));

            // At job level 2: job progress 0.0075, physique skill 0.0015, energy -12, food -12,
            // mood -7.
            AddAction(new Action("Action_work_sport", "Action_work_sport_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_sport") && ItemWorkpieces.GetItemFromGroup("Group_job_sport").Improvable;
            }
            , (a) =>
            {
                int max_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_job_sport");
                a.ChangeProgressGroup("Group_job_sport", (1 * 0.015f) / max_lvl);
                a.ChangeProgressGroup("Group_skill_physique", (1 * 0.003f) / max_lvl);
                a.ChangeEnergy(-10 - max_lvl);
                a.ChangeFood(-10 - max_lvl);
                a.ChangeMood(-5 - max_lvl);
            }
            , Action.Categories.job, false));

            // Offered only above sport job level 5 and while no match item is held. Taking part
            // gives that item, so the action stays hidden as long as it is kept.
            AddAction(new Action("Action_sport_match", "Action_sport_match_desc", (a) =>
            {
                int sport_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_job_sport");
                return sport_lvl > 5 && !ItemWorkpieces.Have("Item_sport_match");
            }
            , (a) =>
            {
                a.ChangeProgressGroup("Group_skill_physique", (1 * 0.001f));
                a.GiveItemByID("Item_sport_match");
                a.ChangeEnergy(-100);
                a.ChangeFood(-20);
                a.ChangeMood(-10);
            }
            , Action.Categories.job, false));



            // Count and MaxCount are read before the credit card test, so the devilsoul record is
            // looked up on every check. The check allows buying until the count reaches MaxCount.
            AddAction(new Action("Action_buy_devilsoul", "Action_buy_devilsoul_desc", (a) =>
            {
                int count = ItemWorkpieces.GetItemByID("Item_nogroup_devilsoul").Count;
                int maxcount = ItemWorkpieces.GetItemByID("Item_nogroup_devilsoul").MaxCount;
                return ItemWorkpieces.Have("Item_nogroup_credit_card") && count < maxcount;
            }
            , (a) =>
            {
                // The price uses the count from before the new item is added. With 2 already held,
                // the third costs 300 + 200 = 500.
                int count = ItemWorkpieces.GetItemByID("Item_nogroup_devilsoul").Count;
                a.GiveItemByID("Item_nogroup_devilsoul");
                a.ChangeMoney(-300 - 100 * count);
            }
            , Action.Categories.buysell, false));


            // Offered with the bicycle technology item while no factory exists. It places the
            // factory at level 1.
            AddAction(new Action("Action_build_bicycle_factory", "Action_build_bicycle_factory_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_bicycle_technology") && !ItemWorkpieces.HaveItemFromGroup("Group_item_bicycle_factory");
            }
            , (a) =>
            {
                a.GiveItemByID("Item_bicycle_factory_level1");
                // Building the factory costs 500000, and selling it (Action_sell_bicycle_factory,
                // once confirmed) returns 300000.
                a.ChangeMoney(-500000f);
            }
            , Action.Categories.job, false));

            // The number of workers is capped by the worker item's MaxCount and needs a factory.
            // Hiring costs no money here.
            AddAction(new Action("Action_hire_bicycle_factory_worker", "Action_hire_bicycle_factory_worker_desc", (a) =>
            {
                int count = ItemWorkpieces.GetItemByID("Item_nogroup_bicycle_factory_workers").Count;
                int maxcount = ItemWorkpieces.GetItemByID("Item_nogroup_bicycle_factory_workers").MaxCount;
                return ItemWorkpieces.HaveItemFromGroup("Group_item_bicycle_factory") && count < maxcount;
            }
            , (a) =>
            {
                // The worker is added first, so the thresholds below see the new count. The
                // factory grows at 30, 100, 500 and 1000 workers, and each step needs the previous
                // level's item. The ifs run in order, so a count already past several thresholds
                // lifts the factory through more than one level in one call, raising the grow
                // event once per step.
                a.GiveItemByID("Item_nogroup_bicycle_factory_workers");
                if (ItemWorkpieces.GetItemByID("Item_nogroup_bicycle_factory_workers").Count >= 30 && ItemWorkpieces.Have("Item_bicycle_factory_level1"))
                {
                    a.ReplaceItems("Item_bicycle_factory_level1", "Item_bicycle_factory_level2");
                    a.DoEventByID("Event_bicycle_factory_grow");
                }
                if (ItemWorkpieces.GetItemByID("Item_nogroup_bicycle_factory_workers").Count >= 100 && ItemWorkpieces.Have("Item_bicycle_factory_level2"))
                {
                    a.ReplaceItems("Item_bicycle_factory_level2", "Item_bicycle_factory_level3");
                    a.DoEventByID("Event_bicycle_factory_grow");
                }
                if (ItemWorkpieces.GetItemByID("Item_nogroup_bicycle_factory_workers").Count >= 500 && ItemWorkpieces.Have("Item_bicycle_factory_level3"))
                {
                    a.ReplaceItems("Item_bicycle_factory_level3", "Item_bicycle_factory_level4");
                    a.DoEventByID("Event_bicycle_factory_grow");
                }
                if (ItemWorkpieces.GetItemByID("Item_nogroup_bicycle_factory_workers").Count >= 1000 && ItemWorkpieces.Have("Item_bicycle_factory_level4"))
                {
                    a.ReplaceItems("Item_bicycle_factory_level4", "Item_bicycle_factory_level5");
                    a.DoEventByID("Event_bicycle_factory_grow");
                }
            }
            , Action.Categories.job, false));

            // Like workers, salesmen are capped by MaxCount and need a factory, and hiring them
            // costs no money.
            AddAction(new Action("Action_hire_bicycle_salesmen", "Action_hire_bicycle_salesmen_desc", (a) =>
            {
                int count = ItemWorkpieces.GetItemByID("Item_nogroup_bicycle_salesmen").Count;
                int maxcount = ItemWorkpieces.GetItemByID("Item_nogroup_bicycle_salesmen").MaxCount;
                return count < maxcount && ItemWorkpieces.HaveItemFromGroup("Group_item_bicycle_factory");
            }
            , (a) =>
            {
                a.GiveItemByID("Item_nogroup_bicycle_salesmen");
            }
            , Action.Categories.job, false));

            // Needs a credit card, a count below MaxCount and the unlock event. The price rises by
            // 100 for each bicycle already held: the first costs 300, the second 400.
            AddAction(new Action("Action_buy_bycicle", "Action_buy_bycicle_desc", (a) =>
            {
                int count = ItemWorkpieces.GetItemByID("Item_nogroup_bycicle").Count;
                int maxcount = ItemWorkpieces.GetItemByID("Item_nogroup_bycicle").MaxCount;
                return ItemWorkpieces.Have("Item_nogroup_credit_card") && count < maxcount && EventWorkpieces.EventOccured("Event_open_bycicle");
            }
            , (a) =>
            {
                int count = ItemWorkpieces.GetItemByID("Item_nogroup_bycicle").Count;
                a.GiveItemByID("Item_nogroup_bycicle");
                a.ChangeMoney(-300 - 100 * count);
            }
            , Action.Categories.buysell, false));

            // Every sale returns a flat 250, whatever the purchase price was.
            AddAction(new Action("Action_sell_bycicle", "Action_sell_bycicle_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_bycicle");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_nogroup_bycicle");
                a.ChangeMoney(250f);
            }
            , Action.Categories.buysell, false));

            // Needs the yacht club invitation as well as a credit card. With one yacht held, a
            // second costs 100000 + 5000 = 105000.
            AddAction(new Action("Action_buy_yacht", "Action_buy_yacht_desc", (a) =>
            {
                int count = ItemWorkpieces.GetItemByID("Item_nogroup_yacht").Count;
                int maxcount = ItemWorkpieces.GetItemByID("Item_nogroup_yacht").MaxCount;
                return ItemWorkpieces.Have("Item_nogroup_credit_card") && count < maxcount && ItemWorkpieces.Have("Item_nogroup_yacht_club_invitation");
            }
            , (a) =>
            {
                int count = ItemWorkpieces.GetItemByID("Item_nogroup_yacht").Count;
                a.GiveItemByID("Item_nogroup_yacht");
                a.ChangeMoney(-100000 - 5000 * count);
            }
            , Action.Categories.buysell, false));

            // A sale returns a flat 80000.
            AddAction(new Action("Action_sell_yacht", "Action_sell_yacht_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_yacht");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_nogroup_yacht");
                a.ChangeMoney(80000);
            }
            , Action.Categories.buysell, false));


            // The first home needs a credit card and no house-group item. It is the only entry
            // point into the house ladder.
            AddAction(new Action("Action_buy_cheap_apartment", "Action_buy_cheap_apartment_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_credit_card") && !ItemWorkpieces.HaveItemFromGroup("Group_item_house");
            }
            , (a) =>
            {
                a.GiveItemByID("Item_house_cheap_apartment");
                a.ChangeMoney(-1000f);
            }
            , Action.Categories.buysell, true));


            // Each house step needs exactly the previous tier's item and swaps it out through
            // ReplaceItems, so only one house item is held at a time. The ladder runs cheap
            // apartment, ordinary, expensive, small house, ordinary house, large, extralarge,
            // huge. Steps cost 3000, 10000, 25000, 50000, 85000, 120000 and 200000, and each adds
            // 100 mood.
            AddAction(new Action("Action_buy_ordinary_apartment", "Action_buy_ordinary_apartment_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_house_cheap_apartment");
            }
            , (a) =>
            {
                a.ReplaceItems("Item_house_cheap_apartment", "Item_house_ordinary_apartment");
                a.ChangeMoney(-3000);
                a.ChangeMood(100);
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_buy_expensive_apartment", "Action_buy_expensive_apartment_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_house_ordinary_apartment");
            }
            , (a) =>
            {
                a.ReplaceItems("Item_house_ordinary_apartment", "Item_house_expensive_apartment");
                a.ChangeMoney(-10000);
                a.ChangeMood(100);
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_buy_house_small", "Action_buy_house_small_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_house_expensive_apartment");
            }
            , (a) =>
            {
                a.ReplaceItems("Item_house_expensive_apartment", "Item_house_small");
                a.ChangeMoney(-25000);
                a.ChangeMood(100);
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_buy_house_ordinary", "Action_buy_house_ordinary_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_house_small");
            }
            , (a) =>
            {
                a.ReplaceItems("Item_house_small", "Item_house_ordinary");
                a.ChangeMoney(-50000);
                a.ChangeMood(100);
            }
            , Action.Categories.buysell, true));


            AddAction(new Action("Action_buy_house_large", "Action_buy_house_large_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_house_ordinary");
            }
            , (a) =>
            {
                a.ReplaceItems("Item_house_ordinary", "Item_house_large");
                a.ChangeMoney(-85000);
                a.ChangeMood(100);
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_buy_house_extralarge", "Action_buy_house_extralarge_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_house_large");
            }
            , (a) =>
            {
                a.ReplaceItems("Item_house_large", "Item_house_extralarge");
                a.ChangeMoney(-120000);
                a.ChangeMood(100);
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_buy_house_huge", "Action_buy_house_huge_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_house_extralarge");
            }
            , (a) =>
            {
                a.ReplaceItems("Item_house_extralarge", "Item_house_huge");
                a.ChangeMoney(-200000);
                a.ChangeMood(100);
            }
            , Action.Categories.buysell, true));



            // The entry tier of each furniture line needs any house and no item of that group. It
            // is the only way into the ladder, because every upgrade needs the previous tier item.
            AddAction(new Action("Action_buy_bed_verycheap", "Action_buy_bed_verycheap_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_house") && !ItemWorkpieces.HaveItemFromGroup("Group_item_bed");
            }
            , (a) =>
            {
                a.ChangeMoney(-300);
                a.GiveItemByID("Item_bed_verycheap");
            }
            , Action.Categories.buysell, true));

            // Upgrades are gated by the best house level: above 1, above 3, above 5, then at least
            // 8 and at least 9 for the top two tiers. At house level 4, upgrades up to the
            // ordinary tier are offered, and the expensive tier waits for level 6.
            AddAction(new Action("Action_buy_bed_cheap", "Action_buy_bed_cheap_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 1 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_bed_verycheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-800);
                a.ReplaceItems("Item_bed_verycheap", "Item_bed_cheap");
            }
            , Action.Categories.buysell, false));

            // From here the house-level threshold rises with each tier. The house presence test
            // sits beside it in the same condition.
            AddAction(new Action("Action_buy_bed_ordinary", "Action_buy_bed_ordinary_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 3 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_bed_cheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-2500);
                a.ReplaceItems("Item_bed_cheap", "Item_bed_ordinary");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_bed_expensive", "Action_buy_bed_expensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 5 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_bed_ordinary");
            }
            , (a) =>
            {
                a.ChangeMoney(-5000);
                a.ReplaceItems("Item_bed_ordinary", "Item_bed_expensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_bed_veryexpensive", "Action_buy_bed_veryexpensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 8 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_bed_expensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-10000);
                a.ReplaceItems("Item_bed_expensive", "Item_bed_veryexpensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_bed_sumptuous", "Action_buy_bed_sumptuous_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 9 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_bed_veryexpensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-20000);
                a.ReplaceItems("Item_bed_veryexpensive", "Item_bed_sumptuous");
            }
            , Action.Categories.buysell, false));


            // The coffee line follows the bed pattern. Prices from the entry tier upward are 200,
            // 700, 1400, 5000, 9000 and 19000. The tier feeds the coffee action's price and
            // energy.
            AddAction(new Action("Action_buy_coffee_verycheap", "Action_buy_coffee_verycheap_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_house") && !ItemWorkpieces.HaveItemFromGroup("Group_item_coffee");
            }
            , (a) =>
            {
                a.ChangeMoney(-200);
                a.GiveItemByID("Item_coffee_verycheap");
            }
            , Action.Categories.buysell, true));

            // Requires house level above 1 and the very cheap machine, which ReplaceItems swaps
            // for the cheap one.
            AddAction(new Action("Action_buy_coffee_cheap", "Action_buy_coffee_cheap_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 1 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_coffee_verycheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-700);
                a.ReplaceItems("Item_coffee_verycheap", "Item_coffee_cheap");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_coffee_ordinary", "Action_buy_coffee_ordinary_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 3 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_coffee_cheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-1400);
                a.ReplaceItems("Item_coffee_cheap", "Item_coffee_ordinary");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_coffee_expensive", "Action_buy_coffee_expensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 5 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_coffee_ordinary");
            }
            , (a) =>
            {
                a.ChangeMoney(-5000);
                a.ReplaceItems("Item_coffee_ordinary", "Item_coffee_expensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_coffee_veryexpensive", "Action_buy_coffee_veryexpensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 8 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_coffee_expensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-9000);
                a.ReplaceItems("Item_coffee_expensive", "Item_coffee_veryexpensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_coffee_sumptuous", "Action_buy_coffee_sumptuous_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 9 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_coffee_veryexpensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-19000);
                a.ReplaceItems("Item_coffee_veryexpensive", "Item_coffee_sumptuous");
            }
            , Action.Categories.buysell, false));


            // The TV line prices are 400, 1100, 2300, 6500, 13000 and 25000. Owning any TV hides
            // the cinema and sets the TV mood gain.
            AddAction(new Action("Action_buy_tv_verycheap", "Action_buy_tv_verycheap_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_house") && !ItemWorkpieces.HaveItemFromGroup("Group_item_tv");
            }
            , (a) =>
            {
                a.ChangeMoney(-400);
                a.GiveItemByID("Item_tv_verycheap");
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_buy_tv_cheap", "Action_buy_tv_cheap_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 1 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_tv_verycheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-1100);
                a.ReplaceItems("Item_tv_verycheap", "Item_tv_cheap");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_tv_ordinary", "Action_buy_tv_ordinary_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 3 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_tv_cheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-2300);
                a.ReplaceItems("Item_tv_cheap", "Item_tv_ordinary");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_tv_expensive", "Action_buy_tv_expensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 5 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_tv_ordinary");
            }
            , (a) =>
            {
                a.ChangeMoney(-6500);
                a.ReplaceItems("Item_tv_ordinary", "Item_tv_expensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_tv_veryexpensive", "Action_buy_tv_veryexpensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 8 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_tv_expensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-13000);
                a.ReplaceItems("Item_tv_expensive", "Item_tv_veryexpensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_tv_sumptuous", "Action_buy_tv_sumptuous_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 9 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_tv_veryexpensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-25000);
                a.ReplaceItems("Item_tv_veryexpensive", "Item_tv_sumptuous");
            }
            , Action.Categories.buysell, false));



            // The stove line prices are 400, 1000, 2500, 6000, 15000 and 23000. The stove level
            // scales the home cooking action.
            AddAction(new Action("Action_buy_stove_verycheap", "Action_buy_stove_verycheap_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_house") && !ItemWorkpieces.HaveItemFromGroup("Group_item_stove");
            }
            , (a) =>
            {
                a.ChangeMoney(-400);
                a.GiveItemByID("Item_stove_verycheap");
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_buy_stove_cheap", "Action_buy_stove_cheap_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 1 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_stove_verycheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-1000);
                a.ReplaceItems("Item_stove_verycheap", "Item_stove_cheap");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_stove_ordinary", "Action_buy_stove_ordinary_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 3 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_stove_cheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-2500);
                a.ReplaceItems("Item_stove_cheap", "Item_stove_ordinary");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_stove_expensive", "Action_buy_stove_expensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 5 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_stove_ordinary");
            }
            , (a) =>
            {
                a.ChangeMoney(-6000);
                a.ReplaceItems("Item_stove_ordinary", "Item_stove_expensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_stove_veryexpensive", "Action_buy_stove_veryexpensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 8 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_stove_expensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-15000);
                a.ReplaceItems("Item_stove_expensive", "Item_stove_veryexpensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_stove_sumptuous", "Action_buy_stove_sumptuous_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 9 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_stove_veryexpensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-23000);
                a.ReplaceItems("Item_stove_veryexpensive", "Item_stove_sumptuous");
            }
            , Action.Categories.buysell, false));



            // The computer line prices are 700, 1300, 3000, 7000, 12000 and 28000. The computer
            // level feeds both the gaming mood and the program development speed.
            AddAction(new Action("Action_buy_computer_verycheap", "Action_buy_computer_verycheap_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_house") && !ItemWorkpieces.HaveItemFromGroup("Group_item_computer");
            }
            , (a) =>
            {
                a.ChangeMoney(-700);
                a.GiveItemByID("Item_computer_verycheap");
            }
            , Action.Categories.buysell, true));

            AddAction(new Action("Action_buy_computer_cheap", "Action_buy_computer_cheap_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 1 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_computer_verycheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-1300);
                a.ReplaceItems("Item_computer_verycheap", "Item_computer_cheap");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_computer_ordinary", "Action_buy_computer_ordinary_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 3 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_computer_cheap");
            }
            , (a) =>
            {
                a.ChangeMoney(-3000);
                a.ReplaceItems("Item_computer_cheap", "Item_computer_ordinary");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_computer_expensive", "Action_buy_computer_expensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl > 5 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_computer_ordinary");
            }
            , (a) =>
            {
                a.ChangeMoney(-7000);
                a.ReplaceItems("Item_computer_ordinary", "Item_computer_expensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_computer_veryexpensive", "Action_buy_computer_veryexpensive_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 8 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_computer_expensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-12000);
                a.ReplaceItems("Item_computer_expensive", "Item_computer_veryexpensive");
            }
            , Action.Categories.buysell, false));

            AddAction(new Action("Action_buy_computer_sumptuous", "Action_buy_computer_sumptuous_desc", (a) =>
            {
                int max_house_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_house");
                return max_house_lvl >= 9 && ItemWorkpieces.HaveItemFromGroup("Group_item_house") && ItemWorkpieces.Have("Item_computer_veryexpensive");
            }
            , (a) =>
            {
                a.ChangeMoney(-28000);
                a.ReplaceItems("Item_computer_veryexpensive", "Item_computer_sumptuous");
            }
            , Action.Categories.buysell, false));





            // Buying empty bottles needs the Item_nogroup_oiltoilet item and costs 2 per bottle.
            AddAction(new Action("Action_buy_empty_bottle", "Action_buy_empty_bottle_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_oiltoilet");
            }
            , (a) =>
            {
                a.ChangeMoney(-2f);
                a.GiveItemByID("Item_nogroup_empty_bottle");
            }
            , Action.Categories.buysell, false));

            // Each oil bottle sells for 30 and costs a little energy, food and mood.
            AddAction(new Action("Action_sell_oilbottle", "Action_sell_oilbottle_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_oilbottle");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_nogroup_oilbottle");
                a.ChangeMoney(30);
                a.ChangeEnergy(-7f);
                a.ChangeFood(-3.8f);
                a.ChangeMood(-2.3f);
            }
            , Action.Categories.buysell, false));

            // Needs the shipwreck story item and a fishing rod. The first call creates the fishing
            // skill.
            AddAction(new Action("Action_fishing", "Action_fishing_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_story_shipwreck") && ItemWorkpieces.HaveItemFromGroup("Group_item_fishrod");
            }
            , (a) =>
            {
                if (!ItemWorkpieces.HaveItemFromGroup("Group_skill_fishing"))
                {
                    a.GiveItemByID("Skill_fishing_level1");
                }
                // Both levels are read after the skill may have been given, so a new skill's level
                // already counts on its first call.
                int fishing_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_skill_fishing");
                int fishrod_lvl = ItemWorkpieces.MaxLevelFromGroup("Group_item_fishrod");
                // The catch chance is fishing_lvl / 20 + fishrod_lvl / 15, in floating point. With
                // fishing 2 and rod 3 it is 0.1 + 0.2 = 0.3. Once the sum reaches 1, every call
                // catches a fish.
                if (UnityEngine.Random.value <= (fishing_lvl / 20f + fishrod_lvl / 15f))
                {
                    a.GiveItemByID("Item_nogroup_fish");
                }
                // With rod 3 and skill 2: energy -1.8-6 = -7.8, food -2.4, mood +2 (equal to the
                // skill level), skill progress 0.015 / 7.5 = 0.002.
                a.ChangeEnergy(-1.8f - fishrod_lvl * 2);
                a.ChangeFood(-0.8f * fishrod_lvl);
                a.ChangeMood(fishing_lvl);
                a.ChangeProgressGroup("Group_skill_fishing", (1f * 0.015f) / (fishrod_lvl * 2.5f));

            }
            , Action.Categories.job, true));


            // Needs the shipwreck story, the ready-to-explore event and the beach as the current
            // place.
            AddAction(new Action("Action_shipwreck_explore_coast", "Action_shipwreck_explore_coast_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_story_shipwreck") && EventWorkpieces.EventOccured("Event_shipwreck_ready_to_explore") && ItemWorkpieces.Have("Item_place_beach");
            }
            , (a) =>
            {
                // The stat costs come before any roll, so they apply even when a story event below
                // ends the call early.
                a.ChangeEnergy(-7f);
                a.ChangeFood(-4f);
                a.ChangeMood(-2f);
                if (UnityEngine.Random.value <= 0.05f)

                {
                    // Because && binds tighter than ||, this fires when neither story event has
                    // occurred yet, or whenever the lighthouse was declined. Returning right after
                    // means no fruit roll happens on that call.
                    if ((!EventWorkpieces.EventOccured("Event_shipwreck_man_on_the_mountain")) && (!EventWorkpieces.EventOccured("Event_shipwreck_saw_lighthouse")) || EventWorkpieces.EventOccured("Event_shipwreck_lighthouse_not_explored"))
                    {
                        a.DoEventByID("Event_shipwreck_man_on_the_mountain");
                        return;
                    }
                }
                // This roll is separate, about 6%, and is made only if the first branch did not
                // return. It opens the lighthouse path under the mirrored rule: no story event
                // yet, or the mountain was declined.
                if (UnityEngine.Random.value <= 0.06f)
                {
                    if ((!EventWorkpieces.EventOccured("Event_shipwreck_saw_lighthouse")) && (!EventWorkpieces.EventOccured("Event_shipwreck_man_on_the_mountain")) || (EventWorkpieces.EventOccured("Event_mountain_not_climbed")))
                    {
                        a.DoEventByID("Event_shipwreck_saw_lighthouse");
                        return;
                    }
                }
                // Each else-if draws a fresh Random.value, so the chances chain: banana 2%,
                // coconut about 0.98 × 0.01 ≈ 0.98%, rum about 0.98 × 0.99 × 0.01 ≈ 0.97%. At most
                // one of them happens per call.
                if (UnityEngine.Random.value <= 0.02f)
                {
                    a.DoEventByID("Event_found_banana");
                }
                else if (UnityEngine.Random.value <= 0.01f)
                {
                    a.DoEventByID("Event_found_coconut");
                }
                else if (UnityEngine.Random.value <= 0.01f)
                {
                    a.DoEventByID("Event_found_rum");
                }
            }
            , Action.Categories.none, false));

            // Going and not going share one gate. Each outcome raises an event that closes the
            // gate, so the choice is made once.
            AddAction(new Action("Action_shipwreck_go_to_the_lighthouse", "Action_shipwreck_go_to_the_lighthouse_desc", (a) =>
            {
                return EventWorkpieces.EventOccured("Event_shipwreck_saw_lighthouse") && !EventWorkpieces.EventOccured("Event_shipwreck_lighthouse_explored") && !EventWorkpieces.EventOccured("Event_shipwreck_lighthouse_not_explored") && !EventWorkpieces.EventOccured("Event_shipwreck_saw_wreckage");
            }
            , (a) =>
            {
                a.ChangeEnergy(-20f);
                a.ChangeFood(-14f);
                a.ChangeMood(-10f);
                // A 10% roll leads to the wreckage instead of exploring the lighthouse. Both
                // outcomes end the choice and open different follow-up actions.
                if (UnityEngine.Random.value <= 0.1f)
                {
                    a.DoEventByID("Event_shipwreck_saw_wreckage");
                }
                else
                {
                    a.DoEventByID("Event_shipwreck_lighthouse_explored");
                }
            }
            , Action.Categories.none, false));

            // Declining raises the not-explored event. That event lets later coast exploration
            // raise the mountain sighting again.
            AddAction(new Action("Action_shipwreck_dont_go_to_the_lighthouse", "Action_shipwreck_dont_go_to_the_lighthouse_desc", (a) =>
            {
                return EventWorkpieces.EventOccured("Event_shipwreck_saw_lighthouse") && !EventWorkpieces.EventOccured("Event_shipwreck_lighthouse_explored") && !EventWorkpieces.EventOccured("Event_shipwreck_lighthouse_not_explored") && !EventWorkpieces.EventOccured("Event_shipwreck_saw_wreckage");
            }
            , (a) =>
            {
                a.DoEventByID("Event_shipwreck_lighthouse_not_explored");
            }
            , Action.Categories.none, false));

            // Offered after the lighthouse is explored, until the fixed event has occurred.
            AddAction(new Action("Action_shipwreck_repair_lighthouse", "Action_shipwreck_repair_lighthouse_desc", (a) =>
            {
                return EventWorkpieces.EventOccured("Event_shipwreck_lighthouse_explored") && !EventWorkpieces.EventOccured("Event_shipwreck_lighthouse_fixed");
            }
            , (a) =>
            {
                a.ChangeEnergy(-3f);
                a.ChangeFood(-5f);
                a.ChangeMood(-2f);
                // The broken lighthouse item is given only once, and later calls add progress to
                // it. At 0.02 per call, a full 1.0 takes 50 calls.
                if (!ItemWorkpieces.Have("Item_shipwreck_lighthouse_broken_lighthouse"))
                {
                    a.GiveItemByID("Item_shipwreck_lighthouse_broken_lighthouse");
                }
                a.ChangeProgress("Item_shipwreck_lighthouse_broken_lighthouse", 0.02f);
            }
            , Action.Categories.none, false));

            // After the lighthouse is fixed, each signal from the beach has a 5% chance of the
            // rescue event.
            AddAction(new Action("Action_shipwreck_distress_signal", "Action_shipwreck_distress_signal_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_place_beach") && EventWorkpieces.EventOccured("Event_shipwreck_lighthouse_fixed");
            }
            , (a) =>
            {
                a.ChangeEnergy(-3f);
                a.ChangeFood(-5f);
                a.ChangeMood(-2f);
                if (UnityEngine.Random.value <= 0.05f)
                {
                    a.DoEventByID("Event_shipwreck_lighthouse_rescue");
                }
            }
            , Action.Categories.none, false));

            // Climbing always raises the climbed event, which closes this choice. A separate 10%
            // roll adds the monkeys event.
            AddAction(new Action("Action_shipwreck_climb_the_mountain", "Action_shipwreck_climb_the_mountain_desc", (a) =>
            {
                return EventWorkpieces.EventOccured("Event_shipwreck_man_on_the_mountain") && !EventWorkpieces.EventOccured("Event_shipwreck_mountain_climbed") && !EventWorkpieces.EventOccured("Event_mountain_not_climbed");
            }
            , (a) =>
            {
                a.DoEventByID("Event_shipwreck_mountain_climbed");
                if (UnityEngine.Random.value <= 0.1f)
                {
                    a.DoEventByID("Event_shipwreck_mountain_climb_monkeys");
                }
            }
            , Action.Categories.none, false));

            // Declining is not offered once the lighthouse was also declined, so at least one of
            // the two paths stays open.
            AddAction(new Action("Action_shipwreck_dont_climb_the_mountain", "Action_shipwreck_dont_climb_the_mountain_desc", (a) =>
            {
                return EventWorkpieces.EventOccured("Event_shipwreck_man_on_the_mountain") && !EventWorkpieces.EventOccured("Event_shipwreck_mountain_climbed") && !EventWorkpieces.EventOccured("Event_mountain_not_climbed") && !EventWorkpieces.EventOccured("Event_shipwreck_lighthouse_not_explored");
            }
            , (a) =>
            {
                a.DoEventByID("Event_mountain_not_climbed");
            }
            , Action.Categories.none, false));

            // The wreck is found on the first try. The found event both ends this action and opens
            // boat assembly.
            AddAction(new Action("Action_shipwreck_explore_shipwreckage", "Action_shipwreck_explore_shipwreckage_desc", (a) =>
            {
                return EventWorkpieces.EventOccured("Event_shipwreck_saw_wreckage") && !EventWorkpieces.EventOccured("Event_shipwreck_found_wreck");
            }
            , (a) =>
            {
                a.ChangeEnergy(-15f);
                a.ChangeFood(-10f);
                a.ChangeMood(-8f);
                a.DoEventByID("Event_shipwreck_found_wreck");
            }
            , Action.Categories.none, false));

            // Hidden once the finished boat exists.
            AddAction(new Action("Action_assamble_the_boat", "Action_assamble_the_boat_desc", (a) =>
            {
                return EventWorkpieces.EventOccured("Event_shipwreck_found_wreck") && !ItemWorkpieces.Have("Item_nogroup_shipwreck_finished_boat");
            }
            , (a) =>
            {
                a.ChangeEnergy(-2f);
                a.ChangeFood(-3f);
                a.ChangeMood(-1f);
                // The unfinished boat is given once, and then each call adds 0.01 progress, so a
                // full 1.0 takes 100 calls.
                if (!ItemWorkpieces.Have("Item_nogroup_shipwreck_unfinished_boat"))
                {
                    a.GiveItemByID("Item_nogroup_shipwreck_unfinished_boat");
                }
                a.ChangeProgress("Item_nogroup_shipwreck_unfinished_boat", 0.01f);
            }
            , Action.Categories.none, false));

            // Offered with the finished boat while not already in the city.
            AddAction(new Action("Action_shipwreck_sail_away", "Action_shipwreck_sail_away_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_shipwreck_finished_boat") && !ItemWorkpieces.Have("Item_place_city");
            }
            , (a) =>
            {
                // Every place item is removed before the city is given, so the city ends up as the
                // only place held.
                a.DestroyAllItemsFromGroup("Group_item_place");
                a.GiveItemByID("Item_place_city");
                a.DoEventByID("Event_shipwreck_sailed_away");
            }
            , Action.Categories.none, false));

            // Each call adds one branch for 3 energy. It stays available for as long as the
            // shipwreck story item is held.
            AddAction(new Action("Action_pick_branch", "Action_pick_branch_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_story_shipwreck");
            }
            , (a) =>
            {
                a.GiveItemByID("Item_nogroup_branch");
                a.ChangeEnergy(-3f);
            }
            , Action.Categories.none, true));

            // Needs a lighter and a branch, and no existing bonfire. It consumes one branch, so
            // only one fire exists at a time.
            AddAction(new Action("Action_make_fire", "Action_make_fire_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_story_shipwreck") && ItemWorkpieces.Have("Item_nogroup_lighter") && ItemWorkpieces.Have("Item_nogroup_branch") && !ItemWorkpieces.Have("Item_nogroup_bonfire");
            }
            , (a) =>
            {
                a.GiveItemByID("Item_nogroup_bonfire");
                a.DestroyItemByID("Item_nogroup_branch");
                a.ChangeEnergy(-5f);
                a.ChangeFood(-3f);
            }
            , Action.Categories.none, true));

            // The pockets flag item makes this a one-time action. It hands out the thread and the
            // lighter that fire making needs.
            AddAction(new Action("Action_explore_pockets", "Action_explore_pockets_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_story_shipwreck") && !ItemWorkpieces.Have("Item_nogroup_pockets_explored");
            }
            , (a) =>
            {
                a.GiveItemByID("Item_nogroup_pockets_explored");
                if (ItemWorkpieces.Have("Item_story_shipwreck"))
                {
                    a.GiveItemByID("Item_nogroup_thread");
                    a.GiveItemByID("Item_nogroup_lighter");
                }
            }
            , Action.Categories.none, true));

            // Cooking consumes both the fish and the bonfire, so a new fire is needed for each
            // fish.
            AddAction(new Action("Action_cook_fish_bonefire", "Action_cook_fish_bonefire_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_fish") && ItemWorkpieces.Have("Item_nogroup_bonfire");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_nogroup_fish");
                a.DestroyItemByID("Item_nogroup_bonfire");
                a.GiveItemByID("Item_nogroup_fried_fish");
                a.ChangeEnergy(-2f);
                a.ChangeFood(-0.5f);
            }
            , Action.Categories.none, true));

            // Sleeping also consumes the bonfire.
            AddAction(new Action("Action_sleep_at_bonefire", "Action_sleep_at_bonefire_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_bonfire") && ItemWorkpieces.Have("Item_place_beach");
            }
            , (a) =>
            {
                a.ChangeEnergy(35f);
                a.ChangeFood(-5f);
                a.ChangeMood(10f);
                a.DestroyItemByID("Item_nogroup_bonfire");
                // The two 10% rolls are independent, so both events can fire in one night, and the
                // second applies only after the lighthouse has been seen.
                if (ItemWorkpieces.Have("Item_story_shipwreck") && UnityEngine.Random.value <= 0.1f)
                {
                    a.DoEventByID("Event_shipwreck_nightmare");
                }
                if (EventWorkpieces.EventOccured("Event_shipwreck_saw_lighthouse") && UnityEngine.Random.value <= 0.1f)
                {
                    a.DoEventByID("Event_shipwreck_sleep_lighthouse_girl");
                }
            }
            , Action.Categories.none, true));

            // Each food item is destroyed when eaten and gives fixed energy, food and mood.
            AddAction(new Action("Action_eat_fried_fish", "Action_eat_fried_fish_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_fried_fish");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_nogroup_fried_fish");
                a.ChangeFood(40f);
                a.ChangeMood(20f);
                a.ChangeEnergy(15f);
            }
            , Action.Categories.none, true));

            AddAction(new Action("Action_eat_banana", "Action_eat_banana_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_banana");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_nogroup_banana");
                a.ChangeEnergy(10f);
                a.ChangeFood(25f);
                a.ChangeMood(8f);
            }
            , Action.Categories.none, true));

            AddAction(new Action("Action_eat_coconut", "Action_eat_coconut_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_coconut");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_nogroup_coconut");
                a.ChangeEnergy(15f);
                a.ChangeFood(35f);
                a.ChangeMood(13f);
            }
            , Action.Categories.none, true));

            // Rum gives the largest fixed boost of the found items: energy and mood +100 each.
            AddAction(new Action("Action_drink_rum", "Action_drink_rum_desc", (a) =>
            {
                return ItemWorkpieces.Have("Item_nogroup_bottle_of_rum");
            }
            , (a) =>
            {
                a.DestroyItemByID("Item_nogroup_bottle_of_rum");
                a.ChangeEnergy(100f);
                a.ChangeFood(5f);
                a.ChangeMood(100f);
            }
            , Action.Categories.none, true));


            // All five give-up actions share one description key and the same confirmation
            // pattern, and differ only in the job group they clear.
            AddAction(new Action("Action_gaveup_artist_career", "Action_gaveup_career_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_artist");
            }
            , (a) =>
            {
                // Without a confirmation callback, the job stays. When it is confirmed, every item
                // of the group is destroyed, which reopens that career's begin action and the
                // no-job condition.
                if (!a.check)
                Observer.OnAction("NeedConfirmation", a.ID, a.DescriptionID, null, () =>
                {
                    ItemWorkpieces.DestroyAllItemsFromGroup("Group_job_artist");
                });
            }
            , Action.Categories.job, false));

            AddAction(new Action("Action_gaveup_programmer_career", "Action_gaveup_career_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_programmer");
            }
            , (a) =>
            {
                if (!a.check)
                Observer.OnAction("NeedConfirmation", a.ID, a.DescriptionID, null, () =>
                {
                    ItemWorkpieces.DestroyAllItemsFromGroup("Group_job_programmer");
                });
            }
            , Action.Categories.job, false));

            AddAction(new Action("Action_gaveup_politican_career", "Action_gaveup_career_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_politican");
            }
            , (a) =>
            {
                if (!a.check)
                Observer.OnAction("NeedConfirmation", a.ID, a.DescriptionID, null, () =>
                {
                    ItemWorkpieces.DestroyAllItemsFromGroup("Group_job_politican");
                });
            }
            , Action.Categories.job, false));

            AddAction(new Action("Action_gaveup_fishing_career", "Action_gaveup_career_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_fishing");
            }
            , (a) =>
            {
                if (!a.check)
                Observer.OnAction("NeedConfirmation", a.ID, a.DescriptionID, null, () =>
                {
                    ItemWorkpieces.DestroyAllItemsFromGroup("Group_job_fishing");
                });
            }
            , Action.Categories.job, false));

            AddAction(new Action("Action_gaveup_sport_career", "Action_gaveup_career_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_job_sport");
            }
            , (a) =>
            {
                if (!a.check)
                Observer.OnAction("NeedConfirmation", a.ID, a.DescriptionID, null, () =>
                {
                    ItemWorkpieces.DestroyAllItemsFromGroup("Group_job_sport");
                });
            }
            , Action.Categories.job, false));

            // Needs a best house level of at least 5 and can be bought only once.
            AddAction(new Action("Action_buy_antitheft", "Action_buy_antitheft_desc", (a) =>
            {
                return ItemWorkpieces.MaxLevelFromGroup("Group_item_house") >= 5 && !ItemWorkpieces.Have("Item_antitheft_system");
            }
            , (a) =>
            {
                a.GiveItemByID("Item_antitheft_system");
                a.ChangeMoney(-30000f);
            }
            , Action.Categories.buysell, false));


            // Selling goes through the same confirmation message as the give-up actions.
            AddAction(new Action("Action_sell_bicycle_factory", "Action_sell_bicycle_factory_desc", (a) =>
            {
                return ItemWorkpieces.HaveItemFromGroup("Group_item_bicycle_factory");
            }
            , (a) =>
            {
                // The callback acts through Player and ItemWorkpieces, not through a, so the
                // payment and removal happen only when the confirmation is invoked. It destroys
                // every worker and salesman along with the factory, so the hiring counts restart
                // at zero for any factory built later.
                if (!a.check)
                    Observer.OnAction("NeedConfirmation", a.ID, a.DescriptionID, null, () => //Prompt confirmation before destroy
                {
                    Player.ChangeMoney(300000f);
                    ItemWorkpieces.DestroyAllItemsFromGroup("Group_item_bicycle_factory");
                    ItemWorkpieces.DestroyAllItemsByID("Item_nogroup_bicycle_factory_workers");
                    ItemWorkpieces.DestroyAllItemsByID("Item_nogroup_bicycle_salesmen");
                });
            }
            , Action.Categories.job, true));

        }
    }
}
