/*
 * Supplies the French interface strings. Init sets the display name and pairs each text ID with
 * its French text, using the same keys as the Russian table.
 */
namespace Life
{
	class LanguageFrench : Language
	{
		public override void Init()
		{
			LangName = "Français";

			// Interface
			Add("Label_events", "Événements");
			Add("Label_no_events", "Aucun événement pour l'instant");
			Add("Day", "Jour");
			Add("day", "jour");
			Add("NoTimeToExplain", "Pas le temps d'expliquer, joue !");
			Add("Energy", "Énergie");
			Add("MaxEnergy", "Énergie max.");
			Add("Food", "Nourriture");
			Add("MaxFood", "Nourriture max.");
			Add("Mood", "Humeur");
			Add("MaxMood", "Humeur max.");
			Add("Reward", "Récompense :");
			Add("Done", "Terminé");
			Add("Im_playing", "Je joue à Life");
			Add("Exit", "Quitter le jeu ?");
			Add("RestartGame", "Commencer une nouvelle partie ?");
			// Text of the Lose label that Scene places, hidden, in the actions panel.
			Add("Label_lose", "Vous n'avez plus la force de rien. Partie terminée : commencez une nouvelle partie depuis le menu.");
			Add("Label_no_items", "Vous ne possédez encore aucun objet");
			Add("Label_no_activities", "Pas encore de travail, d'études ni de compétences");
			Add("Label_no_objectives", "Aucun objectif pour l'instant");
		}
	}
}
