/*
 * Builds one hidden button per action in the grid for its category. On each turn it shows, hides
 * and enables those buttons from the list of currently checked actions. Buttons are matched to
 * actions by GameObject name, which Start sets to the action ID. Each refresh also decides whether
 * the game is lost: when checked actions exist but no vital one can be done, the tabs and
 * categories are hidden and the lose panel is shown. Buttons that appear after startup get a new
 * mark on themselves and on their category tab.
 */
using System.Collections.Generic;
using UnityEngine;
using Life;

public class ActionController : MonoBehaviourSingleton<ActionController> 
{
	[SerializeField]
	public GameObject noneGrid;
	
	[SerializeField]
	public GameObject jobGrid;
	
	[SerializeField]
	public GameObject skillGrid;
	
	[SerializeField]
	public GameObject buysellGrid;

	[SerializeField]
	public GameObject CategoryTabNone;

	[SerializeField]
	public GameObject CategoryTabJob;

	[SerializeField]
	public GameObject CategoryTabSkill;

	[SerializeField]
	public GameObject CategoryTabBuysell;

	[SerializeField]
	public GameObject NewActionsMarkPrefab;

	[SerializeField]
	public GameObject buttonPrefab;

	[SerializeField]
	public GameObject tabs;

	[SerializeField]
	public GameObject categories;

	[SerializeField]
	public GameObject lose;

	/// <summary>
	/// Set at the end of Start so that buttons revealed by the first refresh are not marked as new.
	/// </summary>
	private bool initialized = false;

    void Start()
    {
		List<Action> actions = ActionWorkpieces.GetAllActions();
		foreach(Action action in actions)
		{
			GameObject grid= null;
			switch(action.Category)
			{
				case Action.Categories.none:
				grid = noneGrid;
				break;
				
				case Action.Categories.job:
				grid = jobGrid;
				break;
				
				case Action.Categories.buysell:
				grid = buysellGrid;
				break;
				
				case Action.Categories.skill:
				grid = skillGrid;
				break;
				
				default:
				grid = noneGrid;
				break;
			}
			GameObject button = NGUITools.AddChild(grid, buttonPrefab);
			ActionButton actionButton = button.GetComponent<ActionButton>();
			actionButton.SetText(LanguageManager.GetString(action.ID));
			actionButton.action = action;
			// Component.name sets the GameObject name, which UpdateActions compares with action
			// IDs.
			actionButton.name = action.ID;
			if(action.DescriptionID != string.Empty)
			{
				UILabel lbl = button.transform.FindChild("Description").GetComponent<UILabel>();
				if(lbl != null)
				{
					lbl.gameObject.SetActive(true);
					lbl.text = LanguageManager.GetString(action.DescriptionID);
				}
			}
			
			button.SetActive(false);
		}

		UpdateActions(noneGrid);
		UpdateActions(jobGrid);
		UpdateActions(skillGrid);
		UpdateActions(buysellGrid);

		initialized = true;
    }

	public void UpdateActions(GameObject grid)
	{
		bool needReposition = false;
		List<Action> CheckedActions = ActionWorkpieces.GetCheckedActions();

		// Includes inactive buttons, since hidden ones must be found to be shown again.
		ActionButton[] buttons = grid.GetComponentsInChildren<ActionButton>(true);

		// True when at least one checked vital action passes CheckDo; this drives the lose state
		// below.
		bool canDoVitalAction = CheckedActions.FindAll(a=>(a.Vital && a.CheckDo())).Count > 0;

		foreach(ActionButton button in buttons)
		{
			Action action = CheckedActions.Find(a=>a.ID == button.gameObject.name);
			if(action == null && button.gameObject.activeSelf)
			{
				button.gameObject.SetActive(false);
				needReposition = true;
			}
			else if(action != null)
			{
				// Visible buttons still get their money and enabled state refreshed before they
				// are skipped.
				bool disabled = !action.CheckDo();
				button.SetMoney(action.requireMoney);
				button.Disable(disabled);

				if(button.gameObject.activeSelf)
					continue;
				else
				{
					needReposition = true;
					button.gameObject.SetActive(true);

					if(initialized)
					{
						button.MarkNew();
						NewActionMarkTab(action.Category);
					}
				}
			}
		}

		// The lose check runs once per grid, so OnTurn makes the same decision four times; when
		// there are no checked actions at all, the game is not lost.
		if(!canDoVitalAction && CheckedActions.Count > 0)
		{
			GameController.Instance.GameLose(true);
			if(tabs.activeSelf)
				tabs.SetActive(false);

			if(categories.activeSelf)
				categories.SetActive(false);

			if(!lose.activeSelf)
				lose.SetActive(true);
		}
		else
		{
			GameController.Instance.GameLose(false);

			if(!tabs.activeSelf)
				tabs.SetActive(true);
			
			if(!categories.activeSelf)
				categories.SetActive(true);

			if(lose.activeSelf)
				lose.SetActive(false);
		}

		if(needReposition)
		{
			UIGrid g = grid.GetComponent<UIGrid>();
			if(g != null)
				g.Reposition();
			
			// Requires the grid's parent to hold a UIScrollView, whose position is reset after the
			// layout changes.
			grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		}
	}

	private void NewActionMarkTab(Action.Categories category)
	{
		GameObject obj;
		switch(category)
		{
			case Action.Categories.none:
			obj = CategoryTabNone;
			break;
			
			case Action.Categories.job:
			obj = CategoryTabJob;
			break;
			
			case Action.Categories.buysell:
			obj = CategoryTabBuysell;
			break;
			
			case Action.Categories.skill:
			obj = CategoryTabSkill;
			break;
			
			default:
			obj = CategoryTabNone;
			break;
		}

		Tab tab = obj.GetComponent<Tab>();

		UISprite mark = tab.MarkNew();
		if(mark != null)
		{
			// Left offset -8 and right offset 0, both relative to the tab's left edge, give an
			// 8-unit mark ending at that edge and aligned to the tab's top.
			mark.leftAnchor.Set(tab.transform, 0.0f, -8);
			mark.rightAnchor.Set(tab.transform, 0.0f, 0);
			mark.topAnchor.Set(tab.transform, 1.0f, 0);
			mark.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
			mark.ResetAndUpdateAnchors();
		}
	}

	public void OnTurn()
	{
		UpdateActions(noneGrid);
		UpdateActions(jobGrid);
		UpdateActions(skillGrid);
		UpdateActions(buysellGrid);
	}
}
