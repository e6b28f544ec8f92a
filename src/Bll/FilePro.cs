/*
 * Copies files and folders and converts between paths relative to the application base directory
 * and absolute paths, for a WinForms program. CopyFile resolves the target folder through
 * PathPro.GetFullFileName, picks a free file name, then either copies the file or writes a
 * recompressed image through ImagePro, sized to the screen showing frmMain.Instance. CopyFile
 * reports errors in a message box and returns an empty string; CopyFolder lets exceptions
 * propagate.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
	public class  FilePro
	{
		//拷贝图片(文件)到指定的虚拟目录
		//sourceFile:要拷贝的图片完整路径 descVirPath:图片要拷贝的虚拟路径如\emplyeephoto
		public static string CopyFile(string sourceFile,string descVirPath)
		{
			try
			{
				string dir;
				string shortName;
				string descFileName;
				FileInfo finfo;
				// Only one leading backslash is removed.
				if(descVirPath.IndexOf('\\')==0)//去掉开头的反斜杠
				{
					descVirPath=descVirPath.Substring(1);
				}
				//得到图片的虚拟物理路径（完整路径则直接使用）
				dir =PathPro.GetFullFileName(descVirPath);
				if(!Directory.Exists(dir))//如果路径不存在则新建路径
				{
					Directory.CreateDirectory(dir);
				}
				shortName=Path.GetFileName(sourceFile);
				descFileName=dir+shortName;
				// A clash is resolved by trying numbered names until one is free, e.g. photo.jpg
				// becomes photo_1.jpg, then photo_2.jpg. When source and target are the same path,
				// the name is kept.
				if(sourceFile!=descFileName && File.Exists(descFileName))//如果目的路径存在同名的文件，则在文件名后加序号来命名此文件
				{
					string s;
					s=shortName.Substring(0,shortName.LastIndexOf('.'));
					string  ss;
					ss=shortName.Substring(shortName.LastIndexOf('.'));
					int i=1;
					while (File.Exists(descFileName))//重命名图片
					{
						shortName=s+"_"+i.ToString()+ss;
						descFileName=dir+shortName;
						i++;
					}
				}
				finfo=new FileInfo(sourceFile);
				//文件是图片且大于1122KB时压缩图片
				if (ImagePro.IsImageFormat(sourceFile) && finfo.Length>1000*1122)
				{
					// Quality drops as the file grows, e.g. a 2,600,000-byte image is written at
					// quality 75.
					ImagePro.GetPicThumbnail(sourceFile,descFileName,Screen.FromControl(frmMain.Instance).Bounds.Width,0,GetQuality(finfo.Length));
				}
				else if (sourceFile!=descFileName)
				{
					File.Copy(sourceFile,descFileName);
				}
				// The possibly renamed short name is returned, not the full path.
				return shortName;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return string.Empty;
			}
		}

		private static int GetQuality(long fileLength)//根据图片大小返回压缩质量
		{
			int Result;
			// Sizes count 1000 bytes per KB. CopyFile only calls this above 1,122,000 bytes, so it
			// gets 90 or lower there.
			if(fileLength>3*1000*1000)//大于3M
			{
				Result=72;
			}
			else if(fileLength>2500*1000)
			{
				Result=75;
			}
			else if (fileLength>2*1000*1000)
			{
				Result=80;
			}
			else if(fileLength>1500*1000)
			{
				Result=85;
			}
			else if(fileLength>1000*1000)
			{
				Result=90;
			}
			else if(fileLength>700*1000)
			{
				Result=95;
			}
			else
			{
				Result=75;
			}
			return Result;
		}
		//得到虚拟文件路径
		public static string GetFileFullName(string fileName)
		{
			if(string.IsNullOrEmpty(fileName))
			{
				return string.Empty;
			}
			// For example, "photo\a.jpg" becomes BaseDirectory + "\photo\a.jpg".
			if(!fileName.StartsWith("\\"))
			{
				fileName="\\"+fileName;
			}
			return AppDomain.CurrentDomain.BaseDirectory +fileName;
		}
		//从路径中获取虚拟路径
		public static string GetVirFileName(string fileName)
		{
			// Paths under the base directory come back relative to it; other paths are returned
			// unchanged.
			if(fileName.StartsWith(AppDomain.CurrentDomain.BaseDirectory))//如果地址包含程序所在物理位置，则去掉这部分路径
			{
				return fileName.Substring(AppDomain.CurrentDomain.BaseDirectory.Length);
			}
			else
			{
				return fileName;
			}
		}

		public static bool CopyFolder(string sourceFolder,string destFolder)
		{
			string dirName;
			string destDirName;
			string subDirName;
			string destFileName;
			string[] FileSystemEntries;
			// The source folder itself is recreated inside destFolder, e.g. copying C:\a\img into
			// D:\bak fills D:\bak\img.
			destDirName=Path.Combine(destFolder,Path.GetFileName(sourceFolder));
			//取出源文件夹下的所有文件
			FileSystemEntries=Directory.GetFileSystemEntries(sourceFolder);
			for(int i=0;i<FileSystemEntries.Length;i++)
			{
				dirName=FileSystemEntries[i];
				//如果是文件夹则递归调用此函数
				if(Directory.Exists(dirName))
				{
					subDirName=Path.Combine(destDirName,Path.GetFileName(dirName));
					if(!Directory.Exists(subDirName))
					{
						Directory.CreateDirectory(subDirName);
					}
					// The recursive call takes destDirName as its target, so the subfolder lands
					// at destDirName\sub. Creating it first keeps empty subfolders.
					CopyFolder(dirName,destDirName);
				}
				else//如果不是文件夹
				{
					destFileName=Path.Combine(destDirName,Path.GetFileName(dirName));
					//如果目标目录不存在就创建目标目录
					if(!Directory.Exists(destDirName))
					{
						Directory.CreateDirectory(destDirName);
					}
					File.Copy(dirName,destFileName,true);//拷贝文件
				}
				
			}
			return true;
		}

		public static string ReplaceBadCharOfFileName(string fileName)
		{
			// Only line feed (char 10) is stripped among control characters; a carriage return
			// remains.
			return fileName.Replace("\\","")
				.Replace("/","")
				.Replace("*","")
				.Replace("?","")
				.Replace("<","")
				.Replace(">","")
				.Replace("|","")
				.Replace(":","")
				.Replace(System.Convert.ToChar(10).ToString(),"")//换行

				.Trim();
		}
	}
}
