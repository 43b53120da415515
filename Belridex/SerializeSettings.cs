using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Belridex
{
	/// <summary>
	/// Saves the project to one file in a folder and
	/// loads it back.
	/// </summary>
	public class SerializeSettings
	{
		private const string ProjectFile = "Belridex.prj";

		public SerializeSettings()
		{
		}

		public void SaveData(SerializseMe data,string folder)
		{
			FileStream stream = new FileStream(Path.Combine(folder,ProjectFile),FileMode.Create);
			try
			{
				new BinaryFormatter().Serialize(stream,data);
			}
			finally
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Leaves data as it is when the folder holds no project file.
		/// </summary>
		public void LoadData(ref SerializseMe data,string folder)
		{
			string path = Path.Combine(folder,ProjectFile);
			if(!File.Exists(path))
				return;
			FileStream stream = new FileStream(path,FileMode.Open,FileAccess.Read);
			try
			{
				data = (SerializseMe)new BinaryFormatter().Deserialize(stream);
			}
			finally
			{
				stream.Close();
			}
		}
	}
}
