/*
 * Supplies the Russian interface strings: Init sets the display name and adds a Russian text for
 * each of the same text IDs the French table uses.
 */
namespace Life
{
	class LanguageRussian : Language
	{
		public override void Init()
		{
			LangName = "Русский";

			// Interface
			Add("Label_events", "События");
			Add("Label_no_events", "Пока нет событий");
			Add("Day", "День");
			Add("day", "день");
			Add("NoTimeToExplain", "Нет времени объяснять, просто играй!");
			Add("Energy", "Энергия");
			Add("MaxEnergy", "Макс. энергия");
			Add("Food", "Сытость");
			Add("MaxFood", "Макс. сытость");
			Add("Mood", "Настроение");
			Add("MaxMood", "Макс. настроение");
			Add("Reward", "Награда:");
			Add("Done", "Выполнено");
			Add("Im_playing", "Я играю в Life");
			Add("Exit", "Выйти из игры?");
			Add("RestartGame", "Начать новую игру?");
			// Game-over message for the Lose label; the Label_no_ keys below feed the empty-list
			// labels that Scene builds.
			Add("Label_lose", "У вас не осталось сил ни на что. Игра окончена: начните новую игру из меню.");
			Add("Label_no_items", "У вас пока нет вещей");
			Add("Label_no_activities", "Пока нет работы, учёбы или навыков");
			Add("Label_no_objectives", "Пока нет целей");
		}
	}
}
