/*
 * At Start, builds one hidden row per objective under the grid with its title, a "Done" label and
 * a reward description. UpdateObjectiveList shows the rows for objectives that ObjectiveWorkpieces
 * reports as shown, hides the rest, and switches rows between done and undone styling. Once
 * initialized, it marks the objectives tab when a row newly appears. OnTurn runs the shown
 * objectives and then refreshes the list.
 */
using UnityEngine;
using System;
using System.Globalization;
using Life;

public class ObjectivesController : MonoBehaviourSingleton<ObjectivesController> {

	/// <summary>
	/// This is a prefab container for the current Objectivetext
	/// </summary>
	[SerializeField] public GameObject prefab;

	/// <summary>
	/// This is the refference to the grid to hold the list
	/// </summary>
	[SerializeField] public GameObject grid;

	/// <summary>
	/// Applied when an objective becomes done. The matching undone colours are read from each
	/// created row during Start.
	/// </summary>
	[SerializeField] public Color backgroundDoneColor = Color.green;
	public Color backgroundUndoneColor;

	[SerializeField] public Color textDoneColor = Color.green;
	public Color textUndoneColor;

	[SerializeField] public Color descDoneColor = Color.green;
	public Color descUndoneColor;

	public GameObject labelNoObjectives;

	public Tab objectivesTab;

	/// <summary>
	/// False during Start's own list update, so rows revealed at startup do not mark the tab as
	/// new.
	/// </summary>
	private bool initialized;

	// Use this for initialization
	void Start () {
		var objectives = ObjectiveWorkpieces.GetAllObjectives ();
		foreach (var item in objectives)
		{
			var gm = NGUITools.AddChild (grid, prefab);
            var textLabel = gm.transform.FindChild("Text").GetComponent<UILabel>();
            // Every row overwrites this, so undone rows are restored to the colour read from the
            // last row built.
            textUndoneColor = textLabel.color;
			textLabel.text = LanguageManager.GetString (item.ID);
			gm.transform.FindChild("DoneText").GetComponent<UILabel>().text = LanguageManager.GetString ("Done").ToUpper();
			// Called before the reward fields below are read.
			item.CheckDo ();

			var desc = gm.transform.FindChild("Description").GetComponent<UILabel>();
			descUndoneColor = desc.color;
			// A reward block is built only when some reward value is non-zero or items are listed.
			// Money uses "+$#,#.#", so 1500 gives "+$1,500" and 2.5 gives "+$2.5". Other values
			// use "+#;-#", so 10 gives "+10".
			if (item.addItemsIDs.Count > 0 || item.requireMoney != 0 || item.requireMood != 0 || item.requireFood != 0 || item.requireEnergy != 0 || item.valChangeMaxEnergy != 0 || item.valChangeMaxFood != 0 || item.valChangeMaxMood != 0) {
				string itemRequestText = LanguageManager.GetString ("Reward");
				if (item.requireMoney != 0) {
					itemRequestText += "\n     " + item.requireMoney.ToString("+$#,#.#;-$#,#.#", CultureInfo.InvariantCulture);
				}
				if (item.requireEnergy != 0) {
					itemRequestText += "\n   • " + LanguageManager.GetString ("Energy") + " " + item.requireEnergy.ToString("+#;-#");
				}
				if (item.valChangeMaxEnergy != 0) {
					itemRequestText += "\n   • " + LanguageManager.GetString ("MaxEnergy") + " " + item.valChangeMaxEnergy.ToString("+#;-#");
				}
				if (item.requireFood != 0) {
					itemRequestText += "\n   • " + LanguageManager.GetString ("Food") + " " + item.requireFood.ToString("+#;-#");
				}
				if (item.valChangeMaxFood != 0) {
					itemRequestText += "\n   • " + LanguageManager.GetString ("MaxFood") + " " + item.valChangeMaxFood.ToString ("+#;-#");
				}
				if (item.requireMood != 0) {
					itemRequestText += "\n   • " + LanguageManager.GetString ("Mood") + " " + item.requireMood.ToString("+#;-#");
				}
				if (item.valChangeMaxMood != 0) {
					itemRequestText += "\n   • " + LanguageManager.GetString ("MaxMood") + " " + item.valChangeMaxMood.ToString ("+#;-#");
				}
				foreach (var itemID in item.addItemsIDs) {
					itemRequestText += "\n   • " + LanguageManager.GetString (itemID);
				}
				desc.text = itemRequestText;
			} else {
				desc.text = string.Empty;
			}

			backgroundUndoneColor = gm.transform.FindChild("Background").GetComponent<UISprite>().color;
			// UpdateObjectiveList matches rows to objectives by this name.
			gm.name = item.ID;
			// Rows start hidden, and the UpdateObjectiveList call after the loop reveals the shown
			// ones.
			gm.SetActive(false);
		}
		UpdateObjectiveList ();
		initialized = true;
	}

	public void UpdateObjectiveList()
    {
			var shownObjectives = ObjectiveWorkpieces.GetShowedObjectives();
			// The "no objectives" label is toggled only when its state must change, and only if it
			// is assigned.
			if (shownObjectives.Count == 0) 
			{
				if (labelNoObjectives && !labelNoObjectives.activeSelf) {
					labelNoObjectives.SetActive (true);
				}
			} else {
				if (labelNoObjectives && labelNoObjectives.activeSelf) {
					labelNoObjectives.SetActive (false);
				}
			}
		    // Every child of the grid is treated as a row. A child whose name matches no shown
		    // objective is hidden.
		    foreach (Transform iObj in grid.transform) {
			    var	objective = shownObjectives.Find (a => a.ID == iObj.gameObject.name);

			    if (objective == null) {
				    iObj.gameObject.SetActive (false);
			    } else {
				    
				    // A row is restyled only when it is hidden or its DoneText visibility
				    // disagrees with the objective's Done flag. The DoneText visibility serves as
				    // the row's recorded done state.
				    if (!iObj.gameObject.activeInHierarchy || objective.Done != iObj.FindChild ("DoneText").gameObject.activeSelf) {
					    // Only a row going from hidden to visible after Start marks the tab.
					    // MarkNew may return null, so the anchoring is skipped in that case.
					    if (initialized && !iObj.gameObject.activeSelf) {

						    var mark = objectivesTab.MarkNew();
                            if (mark != null) {
                                mark.leftAnchor.Set(objectivesTab.transform, 0, 0);
                                mark.rightAnchor.Set(objectivesTab.transform, 0, 8);
                                mark.topAnchor.Set(objectivesTab.transform, 1, -4);
                                mark.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
                                mark.ResetAndUpdateAnchors();
                            }
					    }

					    iObj.gameObject.SetActive (true);
					    var done = iObj.FindChild ("DoneText").gameObject;
					    if (objective.Done && !done.activeSelf) {
						    done.SetActive (true);
						    var bgm = iObj.FindChild ("Background").GetComponent<UISprite> ();
						    bgm.color = backgroundDoneColor;
						    var txt = iObj.FindChild ("Text").GetComponent<UILabel> ();
						    txt.color = textDoneColor;
						    // The NGUI [s] tags strike the text through. The description is
						    // wrapped only when it has text.
						    txt.text = "[s]" + txt.text + "[/s]";
						    var desc = iObj.FindChild ("Description").GetComponent<UILabel> ();
						    desc.color = descDoneColor;

						    if (desc.text.Length > 0) {
							    desc.text = "[s]" + desc.text + "[/s]";
						    }
					    } else if (!(objective.Done) && done.activeSelf) {
						    // An objective that reverts to undone moves its row to sibling index
						    // 1.
						    iObj.SetSiblingIndex (1);
						    done.SetActive (false);
						    var bgm = iObj.FindChild ("Background").GetComponent<UISprite> ();
						    bgm.color = backgroundUndoneColor;
						    var txt = iObj.FindChild ("Text").GetComponent<UILabel> ();
						    txt.color = textUndoneColor;
						    // The title is rebuilt from its language key rather than by removing
						    // the [s] tags, and the description is rebuilt the same way Start
						    // builds it.
						    txt.text = LanguageManager.GetString(objective.ID);

						    var desc = iObj.FindChild ("Description").GetComponent<UILabel> ();
						    desc.color = descUndoneColor;

						    objective.CheckDo ();
						    if (objective.addItemsIDs.Count > 0 || objective.requireMoney != 0 || objective.requireMood != 0 || objective.requireFood != 0 || objective.requireEnergy != 0 || objective.valChangeMaxEnergy != 0 || objective.valChangeMaxFood != 0 || objective.valChangeMaxMood != 0) {
							    string itemRequestText = LanguageManager.GetString ("Reward");
							    if (objective.requireMoney != 0) {
								    itemRequestText += "\n     " + objective.requireMoney.ToString ("+$#,#.#;-$#,#.#", CultureInfo.InvariantCulture);
							    }
							    if (objective.requireEnergy != 0) {
								    itemRequestText += "\n   • " + LanguageManager.GetString ("Energy") + " " + objective.requireEnergy.ToString ("+#;-#");
							    }
							    if (objective.valChangeMaxEnergy != 0) {
								    itemRequestText += "\n   • " + LanguageManager.GetString ("MaxEnergy") + " " + objective.valChangeMaxEnergy.ToString ("+#;-#");
							    }
							    if (objective.requireFood != 0) {
								    itemRequestText += "\n   • " + LanguageManager.GetString ("Food") + " " + objective.requireFood.ToString ("+#;-#");
							    }
							    if (objective.valChangeMaxFood != 0) {
								    itemRequestText += "\n   • " + LanguageManager.GetString ("MaxFood") + " " + objective.valChangeMaxFood.ToString ("+#;-#");
							    }
							    if (objective.requireMood != 0) {
								    itemRequestText += "\n   • " + LanguageManager.GetString ("Mood") + " " + objective.requireMood.ToString ("+#;-#");
							    }
							    if (objective.valChangeMaxMood != 0) {
								    itemRequestText += "\n   • " + LanguageManager.GetString ("MaxMood") + " " + objective.valChangeMaxMood.ToString ("+#;-#");
							    }
							    foreach (var itemID in objective.addItemsIDs) {
								    itemRequestText += "\n   • " + LanguageManager.GetString (itemID);
							    }
							    desc.text = itemRequestText;
						    } else {
							    desc.text = string.Empty;
						    }
					    }
				    }
			    }
		    }
	}

	public void OnTurn()
	{
		Life.ObjectiveWorkpieces.DoShowedObjectives();
		UpdateObjectiveList ();

	}


}
