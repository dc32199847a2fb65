/*
 * Deep-copies an object by binary-serializing it to memory and reading it back, so every object it
 * reaches must be serializable.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace AnalysisMD
{
	public static class clsClone
	{
		public static T CloneDeep<T>(this T target)
		{
			object clonedObj = null;
			try
			{
				using (MemoryStream ms = new MemoryStream())
				{
					BinaryFormatter formatter = new BinaryFormatter();
					formatter.Serialize(ms, target);
					ms.Position = 0;
					clonedObj = formatter.Deserialize(ms);
				}
			}
			catch (Exception e)
			{
				// Failures are printed and then passed on to the caller.
				Console.WriteLine(e);
				throw;

			}

			return (T) clonedObj;

		}

	}
}
