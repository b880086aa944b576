using System.Collections;

namespace Life
{
	abstract class Language
	{
		public string LangName = string.Empty;
		public Hashtable strings = new Hashtable();
		
		/// <summary>
		/// Init runs from the base constructor, before any field initializers of the derived class.
		/// </summary>
		public  Language()
		{
			Init();
		}

		public void Add( string id, string translate )
		{
			strings.Add( id, translate );
		}
		
		/// <summary>
		/// Получить строку по ключу
		/// </summary>
		/// <param name="str"> Ключ </param>
		/// <returns> Возвращает запрошенную строку</returns>
		public string GetString( string str )
		{
			// Unknown keys return the key itself, which callers use to detect a missing
			// translation.
			if( strings.ContainsKey( str))
			{
				return strings[str] as string;
			}
			else
			return str;
		}

		public abstract void Init();
	
	}


}
