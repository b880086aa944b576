/*
 * Keeps the player's day counter, money and three stats, each with a maximum, in one lazily made
 * instance that static methods read and change. Stat changes clamp to 0 and the current maximum,
 * while changes to the maxima and to money are plain additions. GetSaveData and SetData copy every
 * field out and back for saving and loading.
 */
namespace Life
{
    using UnityEngine;

    /// <summary>
    /// The player's day, money and stats. Energy, food and mood stay between 0 and their maxima;
    /// money may go below zero.
    /// </summary>
    public class Player
    {
        private static Player m_instance;

        private int m_day;
        private float m_money;
        private float m_energy;
        private float m_food;
        private float m_mood;
        private float m_maxEnergy;
        private float m_maxFood;
        private float m_maxMood;

        private Player()
        {
            this.SetDefault();
        }

        public static Player Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new Player();
                }

                return m_instance;
            }
        }

        /// <summary>
        /// A new game starts on day 1 with no money and every stat full at 100.
        /// </summary>
        public void SetDefault()
        {
            m_day = 1;
            m_money = 0;
            m_maxEnergy = 100;
            m_maxFood = 100;
            m_maxMood = 100;
            m_energy = m_maxEnergy;
            m_food = m_maxFood;
            m_mood = m_maxMood;
        }

        public void OnTurn()
        {
            // A turn advances only the day; it changes no stat and no money here.
            m_day++;
        }

        public static int Day()
        {
            return Instance.m_day;
        }

        public static float Money()
        {
            return Instance.m_money;
        }

        public static float Energy()
        {
            return Instance.m_energy;
        }

        public static float Food()
        {
            return Instance.m_food;
        }

        public static float Mood()
        {
            return Instance.m_mood;
        }

        public static float GetMoodPercentage()
        {
            // Mood as a fraction of its maximum: mood 40 with max 100 gives 0.4; a maximum of 0
            // would give a non-finite result.
            return Instance.m_mood / Instance.m_maxMood;
        }

        public static void ChangeMoney(float val)
        {
            Instance.m_money += val;
        }

        /// <summary>
        /// The day's income from owned items is paid into money.
        /// </summary>
        public static void ChangeDayIncome(float val)
        {
            ChangeMoney(val);
        }

        public static void ChangeEnergy(float val)
        {
            // Clamped to the current maximum: energy 95 plus 10 with max 100 gives 100, and 5
            // minus 10 gives 0.
            Instance.m_energy = Mathf.Clamp(Instance.m_energy + val, 0, Instance.m_maxEnergy);
        }

        public static void ChangeFood(float val)
        {
            Instance.m_food = Mathf.Clamp(Instance.m_food + val, 0, Instance.m_maxFood);
        }

        public static void ChangeMood(float val)
        {
            Instance.m_mood = Mathf.Clamp(Instance.m_mood + val, 0, Instance.m_maxMood);
        }

        public static void ChangeMaxEnergy(float val)
        {
            // Raising or lowering a maximum does not clamp the current value: with energy 100,
            // ChangeMaxEnergy(-20) leaves energy at 100 until the next ChangeEnergy clamps it to
            // 80.
            Instance.m_maxEnergy += val;
        }

        public static void ChangeMaxFood(float val)
        {
            Instance.m_maxFood += val;
        }

        public static void ChangeMaxMood(float val)
        {
            Instance.m_maxMood += val;
        }

        public SaveData GetSaveData()
        {
            return new SaveData() { Day = m_day, Money = m_money, Energy = m_energy, Food = m_food, Mood = m_mood,
                                    MaxEnergy = m_maxEnergy, MaxFood = m_maxFood, MaxMood = m_maxMood };
        }

        public void SetData(SaveData val)
        {
            // Values are copied as saved, with no clamping against the maxima.
            m_day = val.Day;
            m_money = val.Money;
            m_energy = val.Energy;
            m_food = val.Food;
            m_mood = val.Mood;
            m_maxEnergy = val.MaxEnergy;
            m_maxFood = val.MaxFood;
            m_maxMood = val.MaxMood;
        }

        /// <summary>
        /// The XML type name keeps this class apart from other nested SaveData classes, such as the
        /// event's, in the same serializer.
        /// </summary>
        [System.Serializable]
        [System.Xml.Serialization.XmlType("PlayerSaveData")]
        public class SaveData
        {
            public int Day;
            public float Money;
            public float Energy;
            public float Food;
            public float Mood;
            public float MaxEnergy;
            public float MaxFood;
            public float MaxMood;
        }
    }
}
