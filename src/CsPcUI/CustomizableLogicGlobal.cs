using System.Collections.Generic;
using Wrap;

namespace CsPcUI
{
	/// <summary>
	/// The function codes that the open customizable logic windows share, one collection per model.
	/// </summary>
	public static class CustomizableLogicGlobal
	{
		private static readonly Dictionary<string, WrapFuncCodeCollection> collections = new Dictionary<string, WrapFuncCodeCollection>();
		private static readonly Dictionary<object, string> users = new Dictionary<object, string>();

		/// <summary>
		/// The function codes of <paramref name="model"/>, read from its definition file on first
		/// use and kept while <paramref name="owner"/> uses them; null when they cannot be read.
		/// </summary>
		public static WrapFuncCodeCollection GetFuncCodeCollection(string model, object owner)
		{
			WrapFuncCodeCollection codes;
			if (!collections.TryGetValue(model, out codes))
			{
				codes = new WrapFuncCodeCollection();
				if (!codes.ReadDefinition(WrapFuncCodeCollection.DefinitionPath(model)))
				{
					return null;
				}
				collections[model] = codes;
			}
			users[owner] = model;
			return codes;
		}

		/// <summary>
		/// Releases the codes that <paramref name="owner"/> used (null: none in particular) and
		/// every collection that no open window uses any more.
		/// </summary>
		public static void CloseFuncCodeCollection(object owner)
		{
			if (owner != null)
			{
				users.Remove(owner);
			}
			foreach (object user in new List<object>(users.Keys))
			{
				System.Windows.Forms.Form form = user as System.Windows.Forms.Form;
				if (form != null && form.IsDisposed)
				{
					users.Remove(user);
				}
			}
			foreach (string model in new List<string>(collections.Keys))
			{
				if (!users.ContainsValue(model))
				{
					collections.Remove(model);
				}
			}
		}

		/// <summary>Releases every collection (at exit).</summary>
		public static void DisposeFuncCodeCollection()
		{
			users.Clear();
			collections.Clear();
		}
	}
}
