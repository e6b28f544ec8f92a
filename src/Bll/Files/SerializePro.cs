/*
 * Saves an object to a file with BinaryFormatter and reads it back; callers cast the object that
 * DeSerialize returns.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace LuckyDraw.Bll.Files
{
	/// <summary>
	/// 类说明：二进制序列化实现窗口对象的保存和装载
	/// </summary>
	public class SerializePro
	{
		/// <summary>
		/// 将标识数据存储到指定位置目录中
		/// </summary>
		public static void Serialize(string file, object obj)
		{
			// FileMode.Create overwrites any existing file, so a failed write can leave it partly
			// written.
			Stream isoStream = new FileStream(file, FileMode.Create, FileAccess.ReadWrite);
			try
			{
				BinaryFormatter binaryFormat = new BinaryFormatter();
				binaryFormat.Serialize(isoStream, obj);
			}
			finally
			{
				// Closing in finally frees the file even when Serialize throws.
				isoStream.Close();
			}
		}		
		
		
		/// <summary>
		/// 将文件中的数据反序列化到对象中
		/// </summary>
		public static object DeSerialize(string file)
		{
			if (File.Exists(file))
			{
				Stream isoStream = new FileStream(file, FileMode.Open, FileAccess.Read);
				try
				{
					BinaryFormatter binaryFormat = new BinaryFormatter();
					return binaryFormat.Deserialize(isoStream);
				}
				finally
				{
					isoStream.Close();
				}
			}
			
			// A missing file returns null instead of throwing.
			return null;
		}
	}	
}
