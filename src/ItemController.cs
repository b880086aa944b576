/*
 * Keeps the item list UI in step with the player's owned items. UpdateItemList removes rows whose
 * item is gone or whose count changed, refreshes the descriptions of rows that remain, and creates
 * rows for new pets, items, houses and transport. Once the first build in Start is done, new rows
 * also mark the items tab. OnTurn lets checked items improve, applies their per-turn effects and
 * then refreshes the list. UpdateDescription turns an item's costs and effects into one label
 * text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ItemController : MonoBehaviourSingleton<ItemController>
{
	[SerializeField]
	public GameObject prefab;
	[SerializeField]
	public GameObject grid;
    public GameObject labelNoItems;
    public Tab itemsTab;

    /// <summary>
    /// This stays false during the first build in Start, so rows built for a loaded save do not
    /// mark the tab as new.
    /// </summary>
    private bool initialized = false;

	void Start(){		
		UpdateItemList();

		initialized = true;
	}

	public void UpdateItemList(){
		int itemCount = 0;

		List<Life.Item> itemList = Life.ItemWorkpieces.GetHaveItems();
		
		// The true argument includes inactive rows.
		ItemObject[] itemObjectList = grid.GetComponentsInChildren<ItemObject>(true);

		//delete extra objects
		foreach(ItemObject i in itemObjectList){
			// A row matches when its GameObject name equals the item ID and its stored count
			// matches. A changed count therefore deletes the row, and the loop below recreates it
			// with the new count in its title. Item type is not checked here.
			if(itemList.Find((Life.Item a) => a.ID == i.gameObject.name && a.Count == i.Count) == null){
				NGUITools.DestroyImmediate(i.gameObject);
			}
		}
		
		foreach(Life.Item item in itemList){
			// Types outside these four are neither counted nor given rows.
			if(item.ItemType != Life.Item.Type.pet &&
               item.ItemType != Life.Item.Type.item &&
               item.ItemType != Life.Item.Type.house &&
               item.ItemType != Life.Item.Type.transport){continue;}
			
            itemCount++;
			bool found = false;
			//change objects
			foreach(ItemObject i in itemObjectList){
				// Rows destroyed above stay in the array, but Unity's == reports them as null, so
				// they are skipped.
				if(i == null)continue;
                // Existing rows keep their title text; only their description is refreshed.
                if(i.name == item.ID){
                    UILabel lbl = i.transform.FindChild("Description").GetComponent<UILabel>();
                    UpdateDescription(lbl, item);
                    found = true;
                    break;
                }
            }
            if(found)continue;
			
			GameObject row = NGUITools.AddChild(grid, prefab);
			ItemObject iObj = row.GetComponent<ItemObject>();

			string destText = Life.LanguageManager.GetString(item.ID);
			// Example: an item whose translated name is "Car", held 3 times, shows "Car (3)"; a
			// count of 1 adds no suffix.
			if(item.Count > 1)destText += " (" + item.Count + ")";
			iObj.SetText(destText);
			iObj.item = item;
		    iObj.Count = item.Count;

			// The row is named after the item ID, which the matching above relies on.
			iObj.gameObject.name = item.ID;

            UILabel descLbl = row.transform.FindChild("Description").GetComponent<UILabel>();
            UpdateDescription(descLbl, item);

            if(initialized)
            {
                UISprite sprite = itemsTab.MarkNew();
                // MarkNew may return null. When it returns a sprite, the sprite spans from the
                // tab's left edge to 8 units right of it, with its top 4 units below the tab's
                // top.
                if(sprite != null)
                {
                    sprite.leftAnchor.Set(itemsTab.transform, 0f, 0f);
                    sprite.rightAnchor.Set(itemsTab.transform, 0f, 8);
                    sprite.topAnchor.Set(itemsTab.transform, 1f, -4f);
			        sprite.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
                    sprite.ResetAndUpdateAnchors();
                }
            }
        }
		// The "no items" label shows only when none of the four types is held, and it is switched
		// only when its state has to change.
		if(itemCount == 0){
			if(labelNoItems && !labelNoItems.activeSelf)
				labelNoItems.SetActive(true);
		}else{
			if(labelNoItems && labelNoItems.activeSelf)
				labelNoItems.SetActive(false);
		}
	}

    /// <summary>
    /// Builds the text in three parts: one-off costs and effects, then a colour tag chosen by
    /// OnCheck, then per-day effects. A null label does nothing. CheckGet runs before any value is
    /// read.
    /// </summary>
    void UpdateDescription(UILabel lbl, Life.Item item){
        if(lbl != null)
        {
            string destText = Life.LanguageManager.GetString(item.DescriptionID);
            item.CheckGet();
            // Each nonzero value adds one line, with a newline only when text already exists.
            // Money uses the invariant culture, so -2.5 shows "-$2.5"; stats use "+#;-#", so 3
            // shows "+3".
            if (item.requireMoney != 0.0f)
                destText += (destText != string.Empty ? "\n" : string.Empty) +
                            "     " + item.requireMoney.ToString("+$#,#.#;-$#,#.#", System.Globalization.CultureInfo.InvariantCulture);
            if (item.requireEnergy != 0.0f)
                destText += (destText != string.Empty ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("Energy") + " " + item.requireEnergy.ToString("+#;-#");
            if (item.valChangeMaxEnergy != 0.0f)
                destText += (destText != string.Empty ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("MaxEnergy") + " " + item.valChangeMaxEnergy.ToString("+#;-#");
            if (item.requireFood != 0.0f)
                destText += (destText != string.Empty ? "\n" : string.Empty) +
                                  "   • " + Life.LanguageManager.GetString("Food") + " " + item.requireFood.ToString("+#;-#");
            if (item.valChangeMaxFood != 0.0f)
                destText += (destText != string.Empty ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("MaxFood") + " " + item.valChangeMaxFood.ToString("+#;-#");
            if (item.requireMood != 0.0f)
                destText += (destText != string.Empty ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("Mood") + " " + item.requireMood.ToString("+#;-#");
            if (item.valChangeMaxMood != 0.0f)
                destText += (destText != string.Empty ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("MaxMood") + " " + item.valChangeMaxMood.ToString("+#;-#");

            // The NGUI colour tag appended here colours the per-day lines that follow it.
            bool check = item.OnCheck();
            if (!check)
                destText += "[CC000088]";
			else if (check)
                destText += "[00CC0088]";

            // Comparing against the bare tags avoids a leading newline when the tag is the only
            // text so far. Per-day values keep one decimal place, so 0.5 shows "+0.5 \ " followed
            // by the translated "day".
            if (item.changeDayIncomeValOnDo != 0.0f)
                destText += (destText != string.Empty && destText != "[CC000088]" && destText != "[00CC0088]" ? "\n" : string.Empty) + 
                            "     " + item.changeDayIncomeValOnDo.ToString("+$#,#.#;-$#,#.#", System.Globalization.CultureInfo.InvariantCulture) + " \\ " + Life.LanguageManager.GetString("day");
            if (item.requireEnergyOnDo != 0.0f)
                destText += (destText != string.Empty && destText != "[CC000088]" && destText != "[00CC0088]" ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("Energy") + " " + item.requireEnergyOnDo.ToString("+0.#;-0.#") + " \\ " + Life.LanguageManager.GetString("day");
            if (item.valChangeMaxEnergyOnDo != 0.0f)
                destText += (destText != string.Empty && destText != "[CC000088]" && destText != "[00CC0088]" ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("MaxEnergy") + " " + item.valChangeMaxEnergyOnDo.ToString("+0.#;-0.#") + " \\ " + Life.LanguageManager.GetString("day");
            if (item.requireFoodOnDo != 0.0f)
                destText += (destText != string.Empty && destText != "[CC000088]" && destText != "[00CC0088]" ? "\n" : string.Empty) +
                                  "   • " + Life.LanguageManager.GetString("Food") + " " + item.requireFoodOnDo.ToString("+0.#;-0.#") + " \\ " + Life.LanguageManager.GetString("day");
            if (item.valChangeMaxFoodOnDo != 0.0f)
                destText += (destText != string.Empty && destText != "[CC000088]" && destText != "[00CC0088]" ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("MaxFood") + " " + item.valChangeMaxFoodOnDo.ToString("+0.#;-0.#") + " \\ " + Life.LanguageManager.GetString("day");
            if (item.requireMoodOnDo != 0.0f)
                destText += (destText != string.Empty && destText != "[CC000088]" && destText != "[00CC0088]" ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("Mood") + " " + item.requireMoodOnDo.ToString("+0.#;-0.#") + " \\ " + Life.LanguageManager.GetString("day");
            if (item.valChangeMaxMoodOnDo != 0.0f)
                destText += (destText != string.Empty && destText != "[CC000088]" && destText != "[00CC0088]" ? "\n" : string.Empty) +
                            "   • " + Life.LanguageManager.GetString("MaxMood") + " " + item.valChangeMaxMoodOnDo.ToString("+0.#;-0.#") + " \\ " + Life.LanguageManager.GetString("day");

            // A label holding only a colour tag is hidden, just like an empty one.
            if (destText != string.Empty && destText != "[CC000088]" && destText != "[00CC0088]")
            {
                lbl.gameObject.SetActive(true);
                lbl.text = destText;
            }
            else
            {
                lbl.gameObject.SetActive(false);
            }
        }
    }
	
	/// <summary>
	/// Checked items are fetched again after improving, so OnDo runs over the set as it stands once
	/// TryImprove has run.
	/// </summary>
	public void OnTurn(){
		List<Life.Item> improvableItemList = Life.ItemWorkpieces.GetCheckedItems();
		foreach(Life.Item item in improvableItemList){
			item.TryImprove();
		}

		List<Life.Item> currentItemList = Life.ItemWorkpieces.GetCheckedItems();
		foreach(Life.Item item in currentItemList){
			item.OnDo();
		}

		UpdateItemList();
	}
}
