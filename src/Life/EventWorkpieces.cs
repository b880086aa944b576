/*
 * Holds the game's registry of events: one lazily created instance owns a list of Event objects,
 * and that list is filled with the built-in events as soon as the instance is constructed. Static
 * helpers look events up by ID in list order, test them through OnCheck, run them through OnDo,
 * and read or restore their Occured flags for saving. Several IDs are registered more than once,
 * and DoEventByID depends on that to pick the first variant that passes, so the order of the
 * AddEvent calls affects results. The check and action delegates read and change money, mood, day
 * and items through Player, ItemWorkpieces and the delegate argument. GetSaveData produces
 * per-event save entries, and SetEvents applies them back once the defaults exist.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Life
{
    /// <summary>
    /// контейнер для хранения рабочих элементов для механики событий
    /// </summary>
    public class EventWorkpieces
    {

        #region static stuff

        #region static workpieces

        /// <summary>
        /// Backing field for the singleton. It stays null until Instance is first read, and from
        /// then on it holds the one object whose list every static helper below uses.
        /// </summary>
        private static EventWorkpieces m_instance;

        #endregion

        // синглтон
        public static EventWorkpieces Instance
        {
            // The object is created on first access only. Because the private constructor runs
            // SetDefault, the first read of Instance also builds and logs the full default event
            // list, and later reads return that same object.
            get
            {
                if (m_instance == null)
                {
                    m_instance = new EventWorkpieces();
                }
                return m_instance;
            }

        }

        // проверяем событие по ID
        public static bool CheckEventByID( string id )
        {
            // Find returns only the first event in list order with this ID. For an ID registered
            // several times, such as Event_item_picture_finished, only the earliest entry is
            // tested here. An unknown ID gives false rather than an exception.
            Event e = Instance.m_allEvents.Find( a => a.ID == id );
            if ( e == null ) return false;

            return e.OnCheck();
        }

        // проверяем произошло ли событие
        public static bool EventOccured( string id )
        {
            // Reads the stored Occured flag without calling OnCheck, and an unknown ID counts as
            // not occurred. Check delegates such as the one for Event_open_Obj_99_bicycles use
            // this to make one event depend on another.
            Event e = GetEventByID( id );
            if ( e == null ) return false;

            return e.Occured;
        }

        // проверяем и выполняем событие по ID
        public static void DoEventByID( string id )
        {
            // Unlike CheckEventByID, this collects every entry that shares the ID, so variants
            // registered under one name are tried in registration order.
            List<Event> el = Instance.m_allEvents.FindAll( a => a.ID == id );
            foreach ( Event e in el )
            {
                // Only the first variant whose OnCheck passes gets OnDo; if none passes, nothing
                // runs and nothing is reported. Example: with a maximum drawing level of 5, the
                // first Event_item_picture_finished delegate (5 <= 4) is false and the second (5 >
                // 4 && 5 <= 6) is true, so the second entry is the one whose check can pass first.
                if ( e.OnCheck() )
                {
                    e.OnDo();
                    // Returning here means at most one variant fires per call, even when several
                    // checks would pass.
                    return;
                }
            }
        }

        // получить все проверенные события
        public static List<Event> GetCheckedEvents()
        {
            // Calls OnCheck on every registered event, so each check delegate is evaluated on
            // every call. The result is a new list in registration order and may be empty.
            return Instance.m_allEvents.FindAll( a => a.OnCheck() );
        }

        // получить событие по ID
        public static Event GetEventByID( string id )
        {
            // Returns the first entry with this ID, or null when the ID is not registered, so
            // callers such as EventOccured test for null before using it.
            return Instance.m_allEvents.Find( a => a.ID == id );
        }

        #endregion

        #region events list

        // список событий
        private List<Event> m_allEvents = new List<Event>();

        #endregion

        #region constructors

        /// <summary>
        /// Private, so the only instance is the one that Instance creates.
        /// </summary>
        private EventWorkpieces()
        {
            // Fills the list right away, which is why the registry is not empty after first access
            // unless a caller replaces or clears it.
            SetDefault();
        }

        #endregion

        // добавить событие в список событий
        public void AddEvent( Event e )
        {
            // There is no duplicate check. Adding an ID that already exists creates another
            // variant, which Find-based lookups will not see but DoEventByID will.
            m_allEvents.Add( e );
        }

        // инициализация событий по умолчанию
        public void SetDefault()
        {
            // Clearing first makes a repeated SetDefault rebuild the list instead of appending a
            // second copy of every default event. The entries created afterwards are new objects,
            // so SetEvents has to run again to reapply saved states.
            m_allEvents.Clear(); // предусмотренная
            InitDefaultEvents(); // стандартная
            // The logged count treats each duplicate-ID variant as a separate entry.
            Debug.Log( "Loaded " + m_allEvents.Count + " events" );
        }

        // получить все события в игре
        public static List<Event> GetAllEvents()
        {
            // Returns the list field itself, not a copy. Adding or removing through the returned
            // reference changes what every lookup here sees.
            return Instance.m_allEvents;
        }

        // сохранить данные о состояниях событий
        public static List<Event.SaveData> GetSaveData()
        {
            // Builds one SaveData per list entry, in list order, so each duplicate-ID variant
            // contributes its own entry.
            List<Event.SaveData> sd = new List<Event.SaveData>();
            foreach ( Event e in Instance.m_allEvents )
            {
                sd.Add( e.GetSaveData() );
            }
            return sd;
        }

        // установить состояния событий
        public void SetEvents( List<Event.SaveData> val )
        {
            // A null or empty save list leaves every event's current state untouched. Because this
            // is an instance method, it is reached through Instance, which ensures the default
            // list exists before states are applied.
            if ( val == null || val.Count == 0 )
            {
                return;
            }
            foreach ( Event e in m_allEvents )
            {
                // Matching by ID with Find means only the first SaveData carrying a given ID is
                // used, and all variants that share that ID receive the same value.
                Event.SaveData se = val.Find( q => e.ID == q.ID );
                if ( se != null )
                {
                    // Only the Occured flag is restored. Events with no matching entry keep their
                    // current value, and save entries whose ID is not registered are ignored.
                    e.Occured = se.Occured;
                }
            }
        }

        // Инициализация событий по умолчанию
        // вероятность события в диапазоне 0..1
        public void InitDefaultEvents()
        {
            // This entry has 0 as its second argument and a check that always passes. Its action
            // gives Item_place_city and 200 money through the delegate argument.
            AddEvent( new Event( "Event_game_begin", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    a.GiveItemByID( "Item_place_city" );
                    a.ChangeMoney( 200f );
                }, true, true, false ) );
            // Both conditions must hold: money below 1000 and a mood value strictly above 0.7, so
            // a value of exactly 0.7 fails. The reward is a fixed 10.
            AddEvent( new Event( "Event_found_coins", 0.001f,
                ( a ) => { return Player.Money() < 1000f && Player.GetMoodPercentage() > 0.7; },
                ( a ) => {
                    a.ChangeMoney( 10f );
                }, false, true, false ) );
            // Requires money above 2000 and mood above 0.5, and adds a fixed 500.
            AddEvent( new Event( "Event_found_money", 0.0001f,
                ( a ) => { return Player.Money() > 2000f && Player.GetMoodPercentage() > 0.5; },
                ( a ) => {
                    a.ChangeMoney( 500f );
                }, false, true, false ) );
            // The reward scales with current money because ChangeMoney receives Player.Money() /
            // 5. For example, 3000 money adds 600, and zero money adds 0.
            AddEvent( new Event( "Event_won_lottery", 0.0005f,
                ( a ) => { return Player.GetMoodPercentage() > 0.7; },
                ( a ) => {
                    a.ChangeMoney( Player.Money() / 5f );
                }, false, true, false ) );
            // The check requires money above 15000, and the action adds a flat 10000.
            AddEvent( new Event( "Event_uncle_testament", 0.0005f,
                ( a ) => { return Player.Money() > 15000f; },
                ( a ) => {
                    a.ChangeMoney( 10000f );
                }, true, true, true ) );
            // Applies only when some item from Group_item_house is held. It gives
            // Item_nogroup_oiltoilet through ItemWorkpieces directly rather than through the
            // delegate argument.
            AddEvent( new Event( "Event_item_oiltoilet", 0.0002f,
                ( a ) => { return ItemWorkpieces.HaveItemFromGroup( "Group_item_house" ); },
                ( a ) => {
                    ItemWorkpieces.GiveItemByID( "Item_nogroup_oiltoilet" );
                }, true, true, false ) );
            // This entry and the next two share one check: both Item_place_city and
            // Item_nogroup_credit_card must be held. They differ only in ID and second argument
            // (0.0009, 0.0009 and 0.001).
            AddEvent( new Event( "Event_open_programming_book", 0.0009f,
                ( a ) => { return ItemWorkpieces.Have( "Item_place_city" ) && ItemWorkpieces.Have( "Item_nogroup_credit_card" ); },
                ( a ) => {
                }, true, true, false ) );
            AddEvent( new Event( "Event_open_mirror", 0.0009f,
                ( a ) => { return ItemWorkpieces.Have( "Item_place_city" ) && ItemWorkpieces.Have( "Item_nogroup_credit_card" ); },
                ( a ) => {
                }, true, true, false ) );
            AddEvent( new Event( "Event_open_bycicle", 0.001f,
                ( a ) => { return ItemWorkpieces.Have( "Item_place_city" ) && ItemWorkpieces.Have( "Item_nogroup_credit_card" ); },
                ( a ) => {
                }, true, true, false ) );
            // The negated group test keeps this from recurring while any drawing book is held. The
            // action gives the unread book and raises mood by 10.
            AddEvent( new Event( "Event_get_drawingbook", 0.0009f,
                ( a ) => { return ItemWorkpieces.Have( "Item_place_city" ) && !ItemWorkpieces.HaveItemFromGroup( "Group_item_drawingbook" ) && Player.GetMoodPercentage() > 0.7f; },
                ( a ) => {
                    ItemWorkpieces.GiveItemByID( "Item_drawingbook_unreaded" );
                    Player.ChangeMood( 10 );
                }, false, true, false ) );
            // Removes the unread drawing book before giving the read one and the first drawing
            // skill level, so the player ends with the read book in place of the unread one.
            AddEvent( new Event( "Event_item_drawingbook_readed", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Item_drawingbook_unreaded" );
                    ItemWorkpieces.GiveItemByID( "Item_drawingbook_readed" );
                    ItemWorkpieces.GiveItemByID( "Skill_drawing_level1" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_item_programmingbook_readed", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    // Does the unread-to-read swap with one ReplaceItems call, where the
                    // drawing-book entry uses a separate destroy and give.
                    ItemWorkpieces.ReplaceItems( "Item_programmingbook_unreaded", "Item_programmingbook_readed" );
                    ItemWorkpieces.GiveItemByID( "Skill_programming_level1" );
                }, false, true, false ) );
            // Turns the unfinished program into a finished one whose name depends on the current
            // highest programming level.
            AddEvent( new Event( "Event_item_program_finished", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    // The new item ID is built by concatenation. For example, a maximum
                    // programming level of 3 gives Item_program_finished_level3.
                    int level = ItemWorkpieces.MaxLevelFromGroup( "Group_skill_programming" );
                    ItemWorkpieces.ReplaceItems( "Item_program_unfinished", "Item_program_finished_level" + level );
                }, false, true, false ) );
            AddEvent( new Event( "Event_ach_first_program", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, false ) );
            // First of three entries sharing the ID Event_item_picture_finished. Their checks
            // split the maximum drawing level into up to 4, 5 to 6, and exactly 7, and each action
            // produces a different finished picture. Only DoEventByID chooses among them;
            // CheckEventByID, GetEventByID and EventOccured see this first entry alone.
            AddEvent( new Event( "Event_item_picture_finished", 0f,
                ( a ) => {
                    int level = ItemWorkpieces.MaxLevelFromGroup( "Group_skill_drawing" );
                    return level <= 4;
                },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Item_picture_unfinished", "Item_picture_finished_level1" );
                }, false, true, false ) );
            // Second variant: drawing levels 5 and 6 give the level2 picture.
            AddEvent( new Event( "Event_item_picture_finished", 0f,
                ( a ) => {
                    int level = ItemWorkpieces.MaxLevelFromGroup( "Group_skill_drawing" );
                    return level > 4 && level <= 6;
                },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Item_picture_unfinished", "Item_picture_finished_level2" );
                }, false, true, false ) );
            // Third variant: only level 7 passes. A level above 7 matches none of the three
            // checks, so DoEventByID would run no variant and the unfinished picture would stay.
            AddEvent( new Event( "Event_item_picture_finished", 0f,
                ( a ) => {
                    int level = ItemWorkpieces.MaxLevelFromGroup( "Group_skill_drawing" );
                    return level == 7;
                },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Item_picture_unfinished", "Item_picture_finished_level3" );
                }, false, true, false ) );
            // Requires an unfinished picture and mood above 0.65.
            AddEvent( new Event( "Event_item_picture_muse", 0f,
                ( a ) => { return ItemWorkpieces.Have( "Item_picture_unfinished" ) && Player.GetMoodPercentage() > 0.65f; },
                ( a ) => {
                    // Hands the outcome to the picture-finished variants, so the picture produced
                    // depends on the drawing level at the moment this action runs.
                    DoEventByID( "Event_item_picture_finished" );
                }, false, true, false ) );
            // The win entry and the lose entry below share the same Item_picture_exhibition check
            // and second argument, and both destroy the exhibition item. Only the win adds the
            // prize item and 15000 money, and it does so through Player directly.
            AddEvent( new Event( "Event_item_picture_exhibition_win", 0.03f,
                ( a ) => { return ItemWorkpieces.Have( "Item_picture_exhibition" ); },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Item_picture_exhibition" );
                    ItemWorkpieces.GiveItemByID( "Item_nogroup_picture_exhibition_prize" );
                    Player.ChangeMoney( 15000 );
                }, false, true, false ) );
            AddEvent( new Event( "Event_item_picture_exhibition_lose", 0.03f,
                ( a ) => { return ItemWorkpieces.Have( "Item_picture_exhibition" ); },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Item_picture_exhibition" );
                }, false, true, false ) );
            // This promotion has no condition: its check always passes, and it swaps Job_janitor
            // for Job_cleaner.
            AddEvent( new Event( "Event_item_job_promotion_janitor", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Job_janitor" );
                    ItemWorkpieces.GiveItemByID( "Job_cleaner" );
                }, false, true, false ) );
            // The artist career is a chain of separate entries, each destroying the current artist
            // job and giving the next one. Drawing thresholds rise with each step (above 2, 3, 4,
            // 5 and 6), and the last step needs the exhibition prize instead of a skill level.
            AddEvent( new Event( "Event_job_promotion_artist_talent", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_drawing" ) > 2; },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Job_artist_talent" );
                    ItemWorkpieces.GiveItemByID( "Job_artist_street" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_artist_street", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_drawing" ) > 3; },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Job_artist_street" );
                    ItemWorkpieces.GiveItemByID( "Job_artist_local_celebrity" );
                }, false, true, false ) );
            // Besides a drawing level above 4, this step also requires Item_master_brush.
            AddEvent( new Event( "Event_job_promotion_artist_local_celebrity", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_drawing" ) > 4 && ItemWorkpieces.Have( "Item_master_brush" ); },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Job_artist_local_celebrity" );
                    ItemWorkpieces.GiveItemByID( "Job_artist_authority" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_artist_authority", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_drawing" ) > 5; },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Job_artist_authority" );
                    ItemWorkpieces.GiveItemByID( "Job_artist_city_celebrity" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_artist_city_celebrity", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_drawing" ) > 6; },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Job_artist_city_celebrity" );
                    ItemWorkpieces.GiveItemByID( "Job_artist_pride_country" );
                }, false, true, false ) );
            // The final artist step depends on the prize item given by
            // Event_item_picture_exhibition_win, not on skill.
            AddEvent( new Event( "Event_job_promotion_artist_pride_country", 0f,
                ( a ) => { return ItemWorkpieces.Have( "Item_nogroup_picture_exhibition_prize" ); },
                ( a ) => {
                    ItemWorkpieces.DestroyItemByID( "Job_artist_pride_country" );
                    ItemWorkpieces.GiveItemByID( "Job_artist_world_celebrity" );
                }, false, true, false ) );
            // In the programmer promotions, entry n checks that the maximum programming level is
            // strictly greater than n. So moving from level1 to level2 needs skill level 2 or
            // higher. The chain ends at Job_programmer_level7.
            AddEvent( new Event( "Event_job_promotion_programmer_level1", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_programming" ) > 1; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_programmer_level1", "Job_programmer_level2" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_programmer_level2", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_programming" ) > 2; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_programmer_level2", "Job_programmer_level3" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_programmer_level3", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_programming" ) > 3; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_programmer_level3", "Job_programmer_level4" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_programmer_level4", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_programming" ) > 4; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_programmer_level4", "Job_programmer_level5" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_programmer_level5", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_programming" ) > 5; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_programmer_level5", "Job_programmer_level6" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_programmer_level6", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_programming" ) > 6; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_programmer_level6", "Job_programmer_level7" );
                }, false, true, false ) );


            // Applies only when no job is held, oratory is at least 1, no item from the politician
            // group is held, and Item_university_degree is present.
            AddEvent( new Event( "Event_job_politican_invitation", 0.01f,
                ( a ) => {
                    int level = ItemWorkpieces.MaxLevelFromGroup( "Group_skill_oratory" );
                    return !ItemWorkpieces.HaveJob() && level >= 1 && !ItemWorkpieces.HaveItemFromGroup( "Group_job_politican" ) && ItemWorkpieces.Have( "Item_university_degree" );
                },
                ( a ) => {
                }, true, true, false ) );
            // The ticket test stops the ticket from being given twice. The check also needs the
            // level6 politician job and oratory above 6.
            AddEvent( new Event( "Event_presidential_election", 0.01f,
                ( a ) => { return ItemWorkpieces.Have( "Job_politican_level6" ) && !ItemWorkpieces.Have( "Item_nogroup_election_ticket" ) && ItemWorkpieces.MaxLevelFromGroup( "Group_skill_oratory" ) > 6; },
                ( a ) => {
                    a.GiveItemByID( "Item_nogroup_election_ticket" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_lose_presidential_election", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, false ) );
            // Politician promotions use the same strictly-greater rule as the programmer chain,
            // driven by Group_skill_oratory.
            AddEvent( new Event( "Event_job_promotion_politican_level1", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_oratory" ) > 1; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_politican_level1", "Job_politican_level2" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_politican_level2", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_oratory" ) > 2; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_politican_level2", "Job_politican_level3" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_politican_level3", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_oratory" ) > 3; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_politican_level3", "Job_politican_level4" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_politican_level4", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_oratory" ) > 4; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_politican_level4", "Job_politican_level5" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_politican_level5", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_oratory" ) > 5; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_politican_level5", "Job_politican_level6" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_politican_level6", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_oratory" ) > 6; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_politican_level6", "Job_politican_level7" );
                }, false, true, false ) );


            // Same conditions as the politician invitation, applied to fishing skill and jobs,
            // with a second argument of 0.1 instead of 0.01.
            AddEvent( new Event( "Event_job_fishing_invitation", 0.1f,
                ( a ) => {
                    int level = ItemWorkpieces.MaxLevelFromGroup( "Group_skill_fishing" );
                    return !ItemWorkpieces.HaveJob() && level >= 1 && !ItemWorkpieces.HaveItemFromGroup( "Group_job_fishing" ) && ItemWorkpieces.Have( "Item_university_degree" );
                },
                ( a ) => {
                }, true, true, false ) );
            // Fishing promotions apply the strictly-greater rule against Group_skill_fishing,
            // ending at Job_fishing_level7.
            AddEvent( new Event( "Event_job_promotion_fishing_level1", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_fishing" ) > 1; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_fishing_level1", "Job_fishing_level2" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_fishing_level2", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_fishing" ) > 2; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_fishing_level2", "Job_fishing_level3" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_fishing_level3", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_fishing" ) > 3; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_fishing_level3", "Job_fishing_level4" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_fishing_level4", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_fishing" ) > 4; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_fishing_level4", "Job_fishing_level5" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_fishing_level5", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_fishing" ) > 5; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_fishing_level5", "Job_fishing_level6" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_fishing_level6", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_fishing" ) > 6; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_fishing_level6", "Job_fishing_level7" );
                }, false, true, false ) );


            // Sport promotions read Group_skill_physique rather than a sport group. Moving from
            // level1 to level2 needs a physique level of 2 or more.
            AddEvent( new Event( "Event_job_promotion_sport_level1", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_physique" ) > 1; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_sport_level1", "Job_sport_level2" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_sport_level2", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_physique" ) > 2; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_sport_level2", "Job_sport_level3" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_sport_level3", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_physique" ) > 3; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_sport_level3", "Job_sport_level4" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_sport_level4", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_physique" ) > 4; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_sport_level4", "Job_sport_level5" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_sport_level5", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_physique" ) > 5; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_sport_level5", "Job_sport_level6" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_job_promotion_sport_level6", 0f,
                ( a ) => { return ItemWorkpieces.MaxLevelFromGroup( "Group_skill_physique" ) > 6; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Job_sport_level6", "Job_sport_level7" );
                }, false, true, false ) );

            // Skill improvements have always-passing checks and replace level n with level n+1.
            // Drawing, programming and oratory go up to level 7 in this list.
            AddEvent( new Event( "Event_improve_skill_drawing_level1", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_drawing_level1", "Skill_drawing_level2" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_drawing_level2", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_drawing_level2", "Skill_drawing_level3" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_drawing_level3", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_drawing_level3", "Skill_drawing_level4" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_drawing_level4", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_drawing_level4", "Skill_drawing_level5" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_drawing_level5", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_drawing_level5", "Skill_drawing_level6" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_drawing_level6", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_drawing_level6", "Skill_drawing_level7" );
                }, false, true, false ) );

            AddEvent( new Event( "Event_improve_skill_programming_level1", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_programming_level1", "Skill_programming_level2" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_programming_level2", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_programming_level2", "Skill_programming_level3" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_programming_level3", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_programming_level3", "Skill_programming_level4" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_programming_level4", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_programming_level4", "Skill_programming_level5" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_programming_level5", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_programming_level5", "Skill_programming_level6" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_programming_level6", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_programming_level6", "Skill_programming_level7" );
                }, false, true, false ) );

            AddEvent( new Event( "Event_improve_skill_oratory_level1", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_oratory_level1", "Skill_oratory_level2" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_oratory_level2", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_oratory_level2", "Skill_oratory_level3" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_oratory_level3", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_oratory_level3", "Skill_oratory_level4" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_oratory_level4", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_oratory_level4", "Skill_oratory_level5" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_oratory_level5", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_oratory_level5", "Skill_oratory_level6" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_oratory_level6", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_oratory_level6", "Skill_oratory_level7" );
                }, false, true, false ) );

            // Physique and fishing improvements in this list stop at level 5.
            AddEvent( new Event( "Event_improve_skill_physique_level1", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_physique_level1", "Skill_physique_level2" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_physique_level2", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_physique_level2", "Skill_physique_level3" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_physique_level3", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_physique_level3", "Skill_physique_level4" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_physique_level4", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_physique_level4", "Skill_physique_level5" );
                }, false, true, false ) );

            AddEvent( new Event( "Event_improve_skill_fishing_level1", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_fishing_level1", "Skill_fishing_level2" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_fishing_level2", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_fishing_level2", "Skill_fishing_level3" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_fishing_level3", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_fishing_level3", "Skill_fishing_level4" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_improve_skill_fishing_level4", 0f,
                ( a ) => { return true; },
                ( a ) => {
                    ItemWorkpieces.ReplaceItems( "Skill_fishing_level4", "Skill_fishing_level5" );
                }, false, true, false ) );

            // This and the following objective and achievement entries pair an always-passing
            // check with an action delegate that has no statements, so running them by ID changes
            // no money, mood or items here.
            AddEvent( new Event( "Event_Obj_university_get_degree", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, true ) );
            AddEvent( new Event( "Event_ach_first_picture", 0,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, false ) );
            AddEvent( new Event( "Event_ach_first_exhibition_prize", 0,
               ( a ) => { return true; },
               ( a ) => {
               }, false, true, false ) );
            AddEvent( new Event( "Event_ach_brush_easel", 0f,
                ( a ) => { return true; },
                ( a ) => { }, true, true, false ) );

            AddEvent( new Event( "Event_ach_begin_university", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, true, true, false ) );
            AddEvent( new Event( "Event_ach_university_degree", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, false ) );
            // The second argument is 1, the top of the stated range. The check needs the study
            // item and money at or below zero, and the action removes the study item.
            AddEvent( new Event( "Event_university_nomoney", 1f,
                ( a ) => { return ItemWorkpieces.Have( "Item_university_study" ) && Player.Money() <= 0; },
                ( a ) => {
                    a.DestroyItemByID( "Item_university_study" );
                }, false, true, false ) );
            // Both negated Have tests prevent another invitation while one is already held or the
            // player is inside the party.
            AddEvent( new Event( "Event_university_party_invitation", 0.001f,
                ( a ) => { return ItemWorkpieces.Have( "Item_university_study" ) && !ItemWorkpieces.Have( "Item_university_party_invitation" ) && !ItemWorkpieces.Have( "Item_university_party_inside" ); },
                ( a ) => {
                    a.GiveItemByID( "Item_university_party_invitation" );
                }, false, true, false ) );
            // The ended, expelled and team-invitation entries all require
            // Item_university_party_inside and all remove it. Once any one of them runs, the
            // others' checks fail until that item is given again.
            AddEvent( new Event( "Event_university_party_ended", 0.8f,
                ( a ) => { return ItemWorkpieces.Have( "Item_university_party_inside" ); },
                ( a ) => {
                    a.DestroyItemByID( "Item_university_party_inside" );
                }, false, true, false ) );
            // Expulsion also removes Item_university_study, which ends the condition the
            // invitation entry depends on.
            AddEvent( new Event( "Event_university_party_expelled", 0.1f,
                ( a ) => { return ItemWorkpieces.Have( "Item_university_party_inside" ); },
                ( a ) => {
                    a.DestroyItemByID( "Item_university_party_inside" );
                    a.DestroyItemByID( "Item_university_study" );
                }, false, true, false ) );
            // Also requires no job, any physique skill item and no sport job. It gives
            // Job_sport_level1, the starting point of the sport promotion chain.
            AddEvent( new Event( "Event_university_party_team_invitation", 0.2f,
                ( a ) => { return !ItemWorkpieces.HaveJob() && ItemWorkpieces.Have( "Item_university_party_inside" ) && ItemWorkpieces.HaveItemFromGroup( "Group_skill_physique" ) && !ItemWorkpieces.HaveItemFromGroup( "Group_job_sport" ); },
                ( a ) => {
                    a.DestroyItemByID( "Item_university_party_inside" );
                    a.GiveItemByID( "Job_sport_level1" );
                }, false, true, false ) );
            // Lose, draw and win all consume Item_sport_match. Only the win gives Item_golden_cup,
            // and its second argument is 0.05 against 0.8 for the other two.
            AddEvent( new Event( "Event_sport_match_lose", 0.8f,
                ( a ) => { return ItemWorkpieces.Have( "Item_sport_match" ); },
                ( a ) => {
                    a.DestroyItemByID( "Item_sport_match" );
                }, false, true, false ) );
            AddEvent( new Event( "Event_sport_match_draw", 0.8f,
                ( a ) => { return ItemWorkpieces.Have( "Item_sport_match" ); },
                ( a ) => {
                    a.DestroyItemByID( "Item_sport_match" );
                }, false, true, false ) );
            // Because all three results remove the match item, at most one of them can see its
            // check pass for a given match.
            AddEvent( new Event( "Event_sport_match_win", 0.05f,
                ( a ) => { return ItemWorkpieces.Have( "Item_sport_match" ); },
                ( a ) => {
                    a.DestroyItemByID( "Item_sport_match" );
                    a.GiveItemByID( "Item_golden_cup" );
                }, false, true, false ) );
            // These objective entries share the same three trailing arguments (true, true, true),
            // like Event_uncle_testament, while the apartment and house objectives below start
            // with false instead.
            AddEvent( new Event( "Event_Obj_survive_50_days", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, true, true, true ) );
            AddEvent( new Event( "Event_Ach_job_sport_level7", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, false ) );
            AddEvent( new Event( "Event_Ach_job_programmer_level7", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, false ) );
            AddEvent( new Event( "Event_Obj_find_branch_and_thread", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, true, true, true ) );
            AddEvent( new Event( "Event_Obj_politican_maxlevel", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, true, true, true ) );
            AddEvent( new Event( "Event_Obj_collect_1k", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, true, true, true ) );
            AddEvent( new Event( "Event_Obj_buy_cheap_apartement", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, true ) );
            AddEvent( new Event( "Event_Obj_buy_ordinary_apartement", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, true ) );
            AddEvent( new Event( "Event_Obj_buy_expensive_apartement", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, true ) );
            AddEvent( new Event( "Event_Obj_buy_house_small", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, true ) );
            AddEvent( new Event( "Event_Obj_buy_house_ordinary", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, true ) );
            AddEvent( new Event( "Event_Obj_buy_house_large", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, true ) );
            AddEvent( new Event( "Event_Obj_buy_house_extralarge", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, true ) );
            AddEvent( new Event( "Event_Obj_buy_house_huge", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, true ) );
            // Passes only after day 500.
            AddEvent( new Event( "Event_open_Obj_collect_100k", 0.01f,
                ( a ) => { return Player.Day() > 500; },
                ( a ) => {
                }, true, true, true ) );
            AddEvent( new Event( "Event_Obj_collect_100k", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, true, true, true ) );
            // Passes while the bicycle item is held.
            AddEvent( new Event( "Event_open_Obj_20_bicycles", 0.6f,
                ( a ) => { return ItemWorkpieces.Have( "Item_nogroup_bycicle" ); },
                ( a ) => {
                }, true, true, false ) );
            AddEvent( new Event( "Event_Obj_20_bicycles", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, true, true, true ) );
            // Links to the 20-bicycle objective through its Occured flag, which SetEvents restores
            // from save data.
            AddEvent( new Event( "Event_open_Obj_99_bicycles", 0.1f,
                ( a ) => { return EventOccured( "Event_Obj_20_bicycles" ); },
                ( a ) => {
                }, true, true, false ) );
            AddEvent( new Event( "Event_Obj_99_bicycles", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, true, true, true ) );
            AddEvent( new Event( "Event_technology_bicycle", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, true, true, false ) );
            AddEvent( new Event( "Event_open_golf_course", 0f,
                ( a ) => { return true; },
                ( a ) => {
                }, false, true, false ) );
            // Passes 10000 to ChangeMood, far more than the 10 used by the drawing-book event.
            AddEvent( new Event( "Event_rainbow", 0.0025f,
                ( a ) => { return true; },
                ( a ) => { a.ChangeMood( 10000 ); }, false, true, false ) );
            // The loss is proportional to money: ChangeMoney gets -Money/7.5, so 1500 money loses
            // 200. It applies only after day 150.
            AddEvent( new Event( "Event_stolen_wallet", 0.0005f,
                ( a ) => { return Player.Day() > 150; },
                ( a ) => { a.ChangeMoney( -Player.Money() / 7.5f ); }, false, true, false ) );
            // Takes a larger share after day 500: with 650 money, 650 / 3.25 = 200 is lost.
            AddEvent( new Event( "Event_lost_wallet", 0.0005f,
                ( a ) => { return Player.Day() > 500; },
                ( a ) => { a.ChangeMoney( -Player.Money() / 3.25f ); }, false, true, false ) );
            // This and the next two theft entries each remove every item of one group (TV, stove
            // or computer), and each is checked only when an item of that group is held.
            AddEvent( new Event( "Event_stolen_TV", 0.0004f,
                ( a ) => { return ItemWorkpieces.HaveItemFromGroup( "Group_item_tv" ); },
                ( a ) => { a.DestroyAllItemsFromGroup( "Group_item_tv" ); }, false, true, false ) );
            AddEvent( new Event( "Event_stolen_stove", 0.0003f,
                ( a ) => { return ItemWorkpieces.HaveItemFromGroup( "Group_item_stove" ); },
                ( a ) => { a.DestroyAllItemsFromGroup( "Group_item_stove" ); }, false, true, false ) );
            AddEvent( new Event( "Event_stolen_computer", 0.0003f,
                ( a ) => { return ItemWorkpieces.HaveItemFromGroup( "Group_item_computer" ); },
                ( a ) => { a.DestroyAllItemsFromGroup( "Group_item_computer" ); }, false, true, false ) );
            // The only condition is holding Item_antitheft_system.
            AddEvent( new Event( "Event_theif_arrested", 0.001f,
                ( a ) => { return ItemWorkpieces.Have("Item_antitheft_system"); },
                ( a ) => { }, false, true, false ) );
            // Blocked while MiniGamesController reports that a mini game has started.
            AddEvent( new Event( "Event_coindrop", 0.002f,
                ( a ) => { return !MiniGamesController.IsGameStarted(); },
                ( a ) => { }, false, true, false ) );
            AddEvent( new Event( "Event_bicycle_factory_grow", 0f,
                ( a ) => { return true; },
                ( a ) => { }, false, true, false ) );
        }

        #region story events

        void InitShipwreckStoryEvents()
        {
        }

        #endregion

        /// <summary>
        /// This overload replaces the whole list with the caller's list instead of building the
        /// defaults. The caller's list object becomes the registry, so later changes on either side
        /// are shared.
        /// </summary>
        public void InitDefaultEvents( List<Event> e )
        {
            // Unlike SetDefault, nothing is cleared or logged; the old entries are simply dropped
            // with the old reference. The argument must not be null, since every lookup and
            // AddEvent calls methods on this field.
            m_allEvents = e;
        }
    }
}
