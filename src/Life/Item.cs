/*
 * Models one game item whose behaviour comes from delegates passed in by the caller, and runs the
 * same delegate either as a dry run or for real. CheckDo, CheckGet and CheckLeft reset the
 * requirement fields and flags, set check, invoke the matching delegate, clear check and report
 * whether any resource fell short. While check is true, the Change*, GiveItemByID, ReplaceItems
 * and DestroyItemByID helpers only record values or IDs; otherwise they apply changes through
 * Player and ItemWorkpieces. Count is capped at MaxCount, and Progress reaching 1 triggers the
 * improve delegate.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Life {
public class Item {
	/// <summary>
	/// Tested for truth before each log call, so analytics events are skipped while it is unset.
	/// </summary>
	public GoogleAnalyticsV3 googleAnalytics;

	private int m_count;
	/// <summary>
	/// Set to Player.Day() on every successful Get and stored in SaveData.
	/// </summary>
	public int Day;

	private float m_progress;
	
	private Item.OnCheckDelegate m_onCheckDelegate;
	private Item.OnDoDelegate m_onDoDelegate;
	private Item.OnGetDelegate m_onGetDelegate;
	private Item.OnLeftDelegate m_onLeftDelegate;
	private Item.OnImproveDelegate m_onImproveDelegate;


	#region check variables
	/// <summary>
	/// While true, the helper methods record instead of applying, the Progress setter ignores
	/// writes, and OnGet and OnLeft skip analytics.
	/// </summary>
	public bool check = false;
	public bool notEnoughMoney = false;
	public bool notEnoughEnergy = false;
	public bool notEnoughFood = false;
	public bool notEnoughMood = false;
	/// <summary>
	/// Filled by the helper methods during a dry run; each Check method zeroes these first.
	/// </summary>
	public float changeDayIncomeVal = 0;
	public float requireMoney = 0;
	public float requireEnergy = 0;
	public float requireFood = 0;
	public float requireMood = 0;

	public float valChangeMaxEnergy = 0;
	public float valChangeMaxFood = 0;
	public float valChangeMaxMood = 0;
	#endregion

	#region check on do values
	/// <summary>
	/// Written by every real helper call, whichever delegate makes it, but zeroed only at the start
	/// of a real OnDo.
	/// </summary>
	public float changeDayIncomeValOnDo = 0;
	public float requireMoneyOnDo = 0;
	public float requireEnergyOnDo = 0;
	public float requireFoodOnDo = 0;
	public float requireMoodOnDo = 0;

	public float valChangeMaxEnergyOnDo = 0;
	public float valChangeMaxFoodOnDo = 0;
	public float valChangeMaxMoodOnDo = 0;
	#endregion


	public delegate bool OnCheckDelegate(Item item);
	public delegate void OnDoDelegate(Item item);
	public delegate void OnGetDelegate(Item item);
	public delegate void OnImproveDelegate(Item item);
	public delegate void OnLeftDelegate(Item item);

	public enum Type {none, job, study, business, skill, pet, item, transport, house};
	public Type ItemType { get; set;}

	public string ID { get; set;}
	public string GroupID { get; set;}
	public int LevelInGroup { get; set;}
	public string DescriptionID { get; set;}
	
	public int Count 
	{
		get
		{
			return m_count;
		}
		// Clamps only from above: with MaxCount 1, assigning 3 stores 1; a negative value is kept
		// as it is.
		set
		{
			m_count = value;
			if(m_count>MaxCount)
			{
				m_count = MaxCount;
			}
		}
	}
	public int MaxCount { get; set;}
	public bool Destroyable { get; set;}
	public bool Improvable { get; set;}
	
	public float Progress
	{
		get
		{
			return m_progress;
		}
		// Example for an improvable item with Count 1: 0.6 plus 0.5 gives 1.1, sends
		// ChangeProgress, then TryImprove runs the improve delegate and pins the value at 1. A
		// negative value is stored as 0 instead.
		set
		{
			if(check) return;
			
	        m_progress = value;
			if(Improvable && m_progress > 0)
			{
				Observer.OnAction("ChangeProgress", ID);
			}
			
	        if (m_progress >= 1)
			{
				TryImprove();
			}
			else if (m_progress < 0)
			{
				m_progress = 0;
			}
		}
	}

	public System.Collections.Generic.List<string> addItemsIDs = new System.Collections.Generic.List<string>();
	public System.Collections.Generic.List<string> removeItemsIDs = new System.Collections.Generic.List<string>();

	/// <summary>
	/// Short forms fill in MaxCount 1 and Destroyable true, and leave the get, left and improve
	/// delegates null.
	/// </summary>
	public Item(string ID,
 				OnCheckDelegate checkDelegate,
				OnDoDelegate doDelegate)
		: this(ID, string.Empty, string.Empty, 0, 1, true, Type.none, checkDelegate, doDelegate, null, null, null)
	{
	}
	public Item(string ID,
				string DescriptionID,
				Type t,
 				OnCheckDelegate checkDelegate,
				OnDoDelegate doDelegate)
		: this(ID, DescriptionID, string.Empty, 0, 1, true, t, checkDelegate, doDelegate, null, null, null)
	{
	}
	public Item(string ID,
				string DescriptionID,
				string GroupID,
				int LevelInGroup,
				Type t,
 				OnCheckDelegate checkDelegate,
				OnDoDelegate doDelegate,
 				OnGetDelegate onGetDelegate = null,
				OnLeftDelegate onLeftDelegate = null,
 				OnImproveDelegate onImproveDelegate = null)
		: this(ID, DescriptionID, GroupID, LevelInGroup, 1, true, t, checkDelegate, doDelegate, onGetDelegate, onLeftDelegate, onImproveDelegate)
	{
	}

	public Item(string ID,
				string DescriptionID,
				string GroupID,
				int LevelInGroup,
				int MaxCount,
				bool Destroyable,
				Type t,
 				OnCheckDelegate checkDelegate,
				OnDoDelegate doDelegate,
 				OnGetDelegate onGetDelegate = null,
				OnLeftDelegate onLeftDelegate = null,
 				OnImproveDelegate onImproveDelegate = null)
	{
		this.ID = ID;
		this.GroupID = GroupID;
		this.LevelInGroup = LevelInGroup;
		this.DescriptionID = DescriptionID;
		this.MaxCount = MaxCount;
		this.Destroyable = Destroyable;
		
		Count = 0;
		Day = 0;		
		
		ItemType = t;
		
		m_onCheckDelegate = checkDelegate;
		m_onDoDelegate = doDelegate;
		m_onGetDelegate = onGetDelegate;
		m_onLeftDelegate = onLeftDelegate;
		m_onImproveDelegate = onImproveDelegate;
		
		// An improve delegate overrides the arguments: the item becomes a single, destroyable,
		// improvable item.
		if(onImproveDelegate != null)
		{
			Improvable = true;
			this.MaxCount = 1;
			this.Destroyable = true;
		}
	}
	
	public SaveData GetSaveData()
    {
        return new SaveData(){ID = ID,
                            Count = Count,
							Day = Day,
                            Progress = Progress};
    }
	
	/// <summary>
	/// Does nothing when the item is not destroyable or Count is already 0, so Destroy(count) stops
	/// taking effect at 0.
	/// </summary>
	public void Destroy()
	{
		if(Destroyable && Count > 0)
		{
			Count--;
			OnLeft();
		}
	}

	public void Destroy(int count)
	{
		for(int i=0;i<count;i++)
		{
			Destroy();
		}
	}

	/// <summary>
	/// Count rises before OnGet, so the get delegate sees the new count; Progress restarts at 0 for
	/// the new copy.
	/// </summary>
	public void Get()
	{
		if(Count < MaxCount)
		{
			Count++;
			Progress = 0;
			OnGet();
			
			Day = Player.Day();
		}
	}
	public void Get(int count)
	{
		for(int i=0;i<count;i++)
		{
			Get();
		}
	}
		
	
	/// <summary>
	/// Without a check delegate this returns false, so a real OnDo never runs.
	/// </summary>
	public bool OnCheck()
	{
		if(m_onCheckDelegate == null)
		{
			return false;
		}
		
		return m_onCheckDelegate.Invoke(this);
	}
	public void OnDo()
	{
		// OnCheck is evaluated before check is tested, so the check delegate is invoked during dry
		// runs too, but its result only matters for a real run, which also needs Count above 0.
		if(((OnCheck() && Count >0) || check) && m_onDoDelegate != null)
		{			
			if(!check)
			{
				changeDayIncomeValOnDo = 0;
				requireMoneyOnDo = 0;
				requireEnergyOnDo = 0;
				requireFoodOnDo = 0;
				requireMoodOnDo = 0;
				
				valChangeMaxEnergyOnDo = 0;
				valChangeMaxFoodOnDo = 0;
				valChangeMaxMoodOnDo = 0;
			}
			
			m_onDoDelegate.Invoke(this);
		}
	}
	public void OnGet()
	{
		if(m_onGetDelegate != null)
		{
			// Dry runs from CheckGet do not log an analytics event.
			if(googleAnalytics && !check)
			{
				googleAnalytics.LogEvent(new EventHitBuilder()
			                          .SetEventCategory("Item")
			                          .SetEventAction("Get")
			                          .SetEventLabel(ID));
			}

			m_onGetDelegate(this);
		}
	}
	public void OnLeft()
	{
		if(m_onLeftDelegate != null)
		{
			if(googleAnalytics && !check)
			{
				googleAnalytics.LogEvent(new EventHitBuilder()
			                          .SetEventCategory("Item")
			                          .SetEventAction("Lose")
			                          .SetEventLabel(ID));
			}

			m_onLeftDelegate(this);
		}
	}

	public void TryImprove()
	{
		// Needs full progress, at least one copy and an improve delegate; afterwards progress
		// stays at 1 instead of restarting.
		if(m_progress >= 1 && Count > 0 && Improvable)
		{
			OnImprove();
			m_progress = 1;
		}
	}
	public void OnImprove()
	{
		if(m_onImproveDelegate != null)
		{
			if(googleAnalytics)
			{
				googleAnalytics.LogEvent(new EventHitBuilder()
			                          .SetEventCategory("Item")
			                          .SetEventAction("Improve")
			                          .SetEventLabel(ID));
			}
			
			m_onImproveDelegate(this);
		}
	}
	
	
	
	/// <summary>
	/// Returns true unless a helper set a shortage flag. Each helper overwrites its flag, so when
	/// the delegate changes the same resource twice, only the last call decides.
	/// </summary>
	public bool CheckDo()
	{
		changeDayIncomeVal = 0;
		requireMoney = 0;
		requireEnergy = 0;
		requireFood = 0;
		requireMood = 0;

		valChangeMaxEnergy = 0;
		valChangeMaxFood = 0;
		valChangeMaxMood = 0;
		
		addItemsIDs.Clear();
		removeItemsIDs.Clear();

		notEnoughMoney = false;
		notEnoughEnergy = false;
		notEnoughFood = false;
		notEnoughMood = false;
		
		check = true;
		OnDo();
		check = false;
		
		bool CanDo = ! (notEnoughMoney || notEnoughEnergy || notEnoughFood || notEnoughMood);
		return CanDo;
	}

	
	/// <summary>
	/// Same dry run as CheckDo, applied to the get delegate.
	/// </summary>
	public bool CheckGet()
	{
		changeDayIncomeVal = 0;
		requireMoney = 0;
		requireEnergy = 0;
		requireFood = 0;
		requireMood = 0;
		
		valChangeMaxEnergy = 0;
		valChangeMaxFood = 0;
		valChangeMaxMood = 0;
		
		addItemsIDs.Clear();
		removeItemsIDs.Clear();

		notEnoughMoney = false;
		notEnoughEnergy = false;
		notEnoughFood = false;
		notEnoughMood = false;
		
		check = true;
		OnGet();
		check = false;
		
		bool CanGet = ! (notEnoughMoney || notEnoughEnergy || notEnoughFood || notEnoughMood);
		return CanGet;
	}
	/// <summary>
	/// Same dry run as CheckDo, applied to the left delegate.
	/// </summary>
	public bool CheckLeft()
	{
		changeDayIncomeVal = 0;
		requireMoney = 0;
		requireEnergy = 0;
		requireFood = 0;
		requireMood = 0;
		
		valChangeMaxEnergy = 0;
		valChangeMaxFood = 0;
		valChangeMaxMood = 0;
		
		addItemsIDs.Clear();
		removeItemsIDs.Clear();

		notEnoughMoney = false;
		notEnoughEnergy = false;
		notEnoughFood = false;
		notEnoughMood = false;
		
		check = true;
		OnLeft();
		check = false;
		
		bool CanLeft = ! (notEnoughMoney || notEnoughEnergy || notEnoughFood || notEnoughMood);
		return CanLeft;
	}


	public void ChangeMoney(float val)
	{
		if(check)
		{
			requireMoney = val;

			// Only a cost counts: with 50 money, val -80 gives 50 < 80, so notEnoughMoney is set;
			// a positive val always clears it.
			if (Player.Money()<-val && val <0)
			{
				notEnoughMoney = true;
			}
			else
			{
				notEnoughMoney = false;
			}
		}
		else
		{
			requireMoneyOnDo = val;
			Player.ChangeMoney(val);
		}
	}
	
	public void ChangeDayIncome(float val)
	{
		if(check)
		{
			changeDayIncomeVal = val;
		}
		else
		{
			changeDayIncomeValOnDo = val;
			Player.ChangeDayIncome(val);
		}
	}

	public void ChangeEnergy(float val)
	{
		if(check)
		{
			requireEnergy = val;
	
			// Unlike money, val is not required to be negative, but a positive val can only set
			// the flag when energy is already below zero.
			if (Player.Energy()<-val)
			{
				notEnoughEnergy = true;
			}
			else
			{
				notEnoughEnergy = false;
			}
		}
		else
		{
			requireEnergyOnDo = val;
			Player.ChangeEnergy(val);
		}
	}
	
	public void ChangeFood(float val)
	{
		if(check)
		{
			requireFood = val;
		
			if (Player.Food()<-val)
			{
				notEnoughFood = true;
			}
			else
			{
				notEnoughFood = false;
			}
		}
		else
		{
			requireFoodOnDo = val;
			Player.ChangeFood(val);
		}
	}
	
	public void ChangeMood(float val)
	{
		if(check)
		{
			requireMood = val;
			
			if (Player.Mood()<-val)
			{
				notEnoughMood = true;
			}
			else
			{
				notEnoughMood = false;
			}
		}
		else
		{
			requireMoodOnDo = val;
			Player.ChangeMood(val);
		}
	}


	/// <summary>
	/// Max-value changes are recorded during dry runs but never set a shortage flag.
	/// </summary>
	public void ChangeMaxEnergy(float val)
	{
		if(check)
		{
			valChangeMaxEnergy = val;
		}
		else
		{
			valChangeMaxEnergyOnDo = val;
			Player.ChangeMaxEnergy(val);
		}
	}
	
	public void ChangeMaxFood(float val)
	{
		if(check)
		{
			valChangeMaxFood = val;
		}
		else
		{
			valChangeMaxFoodOnDo = val;
			Player.ChangeMaxFood(val);
		}
	}
	
	public void ChangeMaxMood(float val)
	{
		if(check)
		{
			valChangeMaxMood = val;
		}
		else
		{
			valChangeMaxMoodOnDo = val;
			Player.ChangeMaxMood(val);
		}
	}
	
	/// <summary>
	/// A dry run only lists the ID when the looked-up item has a type other than none; nothing is
	/// given.
	/// </summary>
	public void GiveItemByID(string ID)
	{
		if(!check)
		{
			ItemWorkpieces.GiveItemByID(ID);
		}
		else
		{
			// GetItemByID's result is read directly here, with no null check as in ChangeProgress.
			if(ItemWorkpieces.GetItemByID(ID).ItemType != Type.none)
			{
				addItemsIDs.Add(ID);
			}
		}
	}
	public void GiveItemByID(string ID, int count)
	{
		for(int i=0;i<count;i++)
		{
			GiveItemByID(ID);
		}
	}
	
	public void ReplaceItems(string from, string to)
	{
		if(!check)
		{
			ItemWorkpieces.ReplaceItems(from, to);
		}
		else
		{
			if(ItemWorkpieces.GetItemByID(to).ItemType != Type.none)
			{
				addItemsIDs.Add(to);
			}
			
			// The source ID is recorded for removal whatever the target's type.
			removeItemsIDs.Add(from);
		}
	}
	
	/// <summary>
	/// Events have no dry-run record; during a check this does nothing.
	/// </summary>
	public void DoEventByID(string ID)
	{
		if(!check)
		{
			EventWorkpieces.DoEventByID(ID);
		}
	}
	
	public void DestroyItemByID(string ID)
	{
		if(!check)
		{
			ItemWorkpieces.DestroyItemByID(ID);
		}
		else
		{
			removeItemsIDs.Add(ID);
		}
	}
	public void DestroyItemByID(string ID, int count)
	{
		for(int i=0;i<count;i++)
		{
			DestroyItemByID(ID);
		}
	}
	
	/// <summary>
	/// Nothing is recorded during a dry run, so CheckDo does not list removals made through this
	/// call.
	/// </summary>
	public void DestroyAllItemsFromGroup(string ID)
	{
		if(!check)
		{
			ItemWorkpieces.DestroyAllItemsFromGroup(ID);
		}
	}
	
	/// <summary>
	/// Changes another item's progress through its setter, so that item may improve; an unknown ID
	/// is ignored.
	/// </summary>
	public void ChangeProgress(string ID, float val)
	{
		if(!check)
		{
			Item item = ItemWorkpieces.GetItemByID(ID);
			if(item != null)
				item.Progress += val;
		}
	}
	
	
	/// <summary>
	/// Holds the per-item state kept between sessions; the delegates and requirement fields are not
	/// part of it.
	/// </summary>
	[System.Serializable]
	public class SaveData 
	{
        public string ID;
        public int Count;
		public int Day;
        public float Progress;
	}
}

}//namespace Life
