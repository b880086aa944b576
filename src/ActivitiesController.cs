/*
 * Keeps a grid of owned business, job, skill and study items. Each row shows a localized name, a
 * count and a description of the item's costs and effects. Each refresh first destroys rows whose
 * item is no longer held with the same count. It then updates the descriptions of surviving rows
 * and creates rows for the rest. After startup, each newly created row puts a new mark on the
 * activities tab, and a placeholder label is shown when no activity item is held.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Globalization;
using Life;

public class ActivitiesController : MonoBehaviourSingleton<ActivitiesController>
{
	[SerializeField]
	public GameObject grid;

	[SerializeField]
	public GameObject prefab;

	public GameObject LabelNoActivities;

	public Tab activitiesTab;

	/// <summary>
	/// Set after the first refresh in Start so that the initial rows don't mark the tab as new.
	/// </summary>
	private bool initialized = false;

	public void OnTurn()
	{
		UpdateActivitiesList();
	}

	void Start()
	{
		UpdateActivitiesList();
		initialized = true;
	}

	public void UpdateActivitiesList()
	{
		List<Item> items = ItemWorkpieces.GetHaveItems();

		int ItemCounter = 0;

		ItemObject[] activities = grid.GetComponentsInChildren<ItemObject>(true);

		foreach(ItemObject iObj in activities)
		{
			// A count change also removes the row, so it is rebuilt below with the new count
			// suffix; for example, a row made for count 1 is destroyed once the item reaches count
			// 2.
			if(items.Find(a=>a.ID == iObj.gameObject.name && a.Count == iObj.Count) == null)
			{
				NGUITools.DestroyImmediate(iObj.gameObject);
			}
		}

		foreach(Item item in items)
		{
			if(item.ItemType != Item.Type.business && item.ItemType != Item.Type.job && item.ItemType != Item.Type.skill && item.ItemType != Item.Type.study)
				continue;
			
			ItemCounter++;

			bool found = false;
			foreach(ItemObject iObj in activities)
			{
				// Rows destroyed above with DestroyImmediate compare equal to null under Unity's
				// overloaded ==, so they are skipped here.
				if(iObj == null)
					continue;

				if(iObj.name == item.ID)
				{
					UILabel desc = iObj.transform.FindChild("Description").GetComponent<UILabel>();
					UpdateDescription(desc, item);

					found = true;
					break;
				}
			}
			
			if(found)
				continue;

			GameObject obj = NGUITools.AddChild(grid, prefab);
			ItemObject iO = obj.GetComponent<ItemObject>();

			string text = LanguageManager.GetString(item.ID);
			// For example, an item held 3 times reads "Name (3)"; a single item shows no count.
			if(item.Count > 1) text += " ("+item.Count+")";

			iO.SetText(text);
			iO.item = item;
			iO.Count = item.Count;
			iO.name = item.ID;
			UILabel l = obj.transform.FindChild("Description").GetComponent<UILabel>();
			UpdateDescription(l, item);

			if(initialized)
			{
				UISprite mark = activitiesTab.MarkNew();
				if(mark != null)
				{
					mark.leftAnchor.Set(activitiesTab.transform, 0.0f, 0);
					mark.rightAnchor.Set(activitiesTab.transform, 0.0f, 8);
					mark.topAnchor.Set(activitiesTab.transform, 1.0f, -4);
					mark.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
					mark.ResetAndUpdateAnchors();
				}
			}
		}

		if(ItemCounter == 0)
		{
			if(LabelNoActivities)
			{
				if(!LabelNoActivities.activeSelf)
					LabelNoActivities.SetActive(true);
			}
		}
		else
		{
			if(LabelNoActivities)
			{
				if(LabelNoActivities.activeSelf)
					LabelNoActivities.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Builds the description text in this order: the localized text, the one-time changes, a tag
	/// chosen by OnCheck, then the per-day changes, each change on its own line. The label is
	/// hidden when nothing but a tag would be shown.
	/// </summary>
	private void UpdateDescription(UILabel lbl, Item item)
	{
		if(lbl != null)
		{
			string description = LanguageManager.GetString(item.DescriptionID);
			// Called before the require values are read, so anything it updates on the item is
			// reflected in the text.
			item.CheckGet();
			// Invariant culture keeps the separators fixed; for example, 1500 becomes "+$1,500"
			// and -2.5 becomes "-$2.5".
			if(item.requireMoney != 0)
				description += (description != string.Empty ? "\n" : string.Empty) +"     "+ item.requireMoney.ToString("+$#,#.#;-$#,#.#", CultureInfo.InvariantCulture);

			// The +#;-# pattern always shows the sign: 5 gives "+5" and -3 gives "-3".
			if(item.requireEnergy != 0)
				description += (description != string.Empty ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("Energy") +" "+ item.requireEnergy.ToString("+#;-#");

			if(item.valChangeMaxEnergy != 0)
				description += (description != string.Empty ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("MaxEnergy") +" "+ item.valChangeMaxEnergy.ToString("+#;-#");


			if(item.requireFood != 0)
				description += (description != string.Empty ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("Food") +" "+ item.requireFood.ToString("+#;-#");

			if(item.valChangeMaxFood != 0)
				description += (description != string.Empty ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("MaxFood") +" "+ item.valChangeMaxFood.ToString("+#;-#");


			if(item.requireMood != 0)
				description += (description != string.Empty ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("Mood") +" "+ item.requireMood.ToString("+#;-#");

			if(item.valChangeMaxMood != 0)
				description += (description != string.Empty ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("MaxMood") +" "+ item.valChangeMaxMood.ToString("+#;-#");


			// The appended tag depends only on OnCheck, so the text always carries exactly one of
			// the two tags.
			bool enoughMaterial = item.OnCheck();
			if(!enoughMaterial)
			{
				description += "[CC000088]";
			}
			else if(enoughMaterial)
			{
				description += "[00CC0088]";
			}

			// Per-day lines skip the leading newline only when the text so far is exactly a tag,
			// so they follow the tag directly when there were no one-time lines.
			if(item.changeDayIncomeValOnDo != 0)
				description += (description != string.Empty && description != "[CC000088]" && description != "[00CC0088]" ? "\n" : string.Empty) +"     "+ item.changeDayIncomeValOnDo.ToString("+$#,#.#;-$#,#.#", CultureInfo.InvariantCulture)+" \\ "+ LanguageManager.GetString("day");

			// The 0.# pattern keeps one optional decimal: 0.5 per day gives "+0.5" and 2 gives
			// "+2".
			if(item.requireEnergyOnDo != 0)
				description += (description != string.Empty && description != "[CC000088]" && description != "[00CC0088]" ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("Energy") +" "+ item.requireEnergyOnDo.ToString("+0.#;-0.#")+" \\ "+ LanguageManager.GetString("day");

			if(item.valChangeMaxEnergyOnDo != 0)
				description += (description != string.Empty && description != "[CC000088]" && description != "[00CC0088]" ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("MaxEnergy") +" "+ item.valChangeMaxEnergyOnDo.ToString("+0.#;-0.#")+" \\ "+ LanguageManager.GetString("day");


			if(item.requireFoodOnDo != 0)
				description += (description != string.Empty && description != "[CC000088]" && description != "[00CC0088]" ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("Food") +" "+ item.requireFoodOnDo.ToString("+0.#;-0.#")+" \\ "+ LanguageManager.GetString("day");

			if(item.valChangeMaxFoodOnDo != 0)
				description += (description != string.Empty && description != "[CC000088]" && description != "[00CC0088]" ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("MaxFood") +" "+ item.valChangeMaxFoodOnDo.ToString("+0.#;-0.#")+" \\ "+ LanguageManager.GetString("day");


			if(item.requireMoodOnDo != 0)
				description += (description != string.Empty && description != "[CC000088]" && description != "[00CC0088]" ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("Mood") +" "+ item.requireMoodOnDo.ToString("+0.#;-0.#")+" \\ "+ LanguageManager.GetString("day");

			if(item.valChangeMaxMoodOnDo != 0)
				description += (description != string.Empty && description != "[CC000088]" && description != "[00CC0088]" ? "\n" : string.Empty) + "   • "+ LanguageManager.GetString("MaxMood") +" "+ item.valChangeMaxMoodOnDo.ToString("+0.#;-0.#")+" \\ "+ LanguageManager.GetString("day");


			// Text equal to a bare tag means nothing else was added, so the label is hidden
			// instead.
			if(description != string.Empty && description != "[CC000088]" && description != "[00CC0088]")
			{
				lbl.gameObject.SetActive(true);
				lbl.text = description;
			}
			else
			{
				lbl.gameObject.SetActive(false);
			}
		}
	}
}
