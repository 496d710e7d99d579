/*
 * Derives a licence key from a name and a code and checks it against keys stored in a text file.
 * GenerateKey mixes the characters of name+code into a seed-derived buffer using the key string,
 * then maps each byte to one character of the salt string. CheckKey compares that result with a
 * supplied key. ReadKeyFromFile finds the stored key for name+code in a line-based file, and
 * CheckKeyFile and CheckLicense chain that lookup with CheckKey, the latter using a file beside
 * the executing assembly.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;       
using System.Reflection;
using Helper.Info;

namespace Licensing
{
	/// <summary>
	/// ソフト関連の秘密情報
	/// </summary>
	class SecretStuff
	{

		#region メンバ変数
		/// <summary>
		/// Working buffer for GenerateKey; each call rebuilds it from the seed, so earlier calls do
		/// not change a later result.
		/// </summary>
		private byte[] _buffer = null;
		/// <summary>
		/// Key and salt are indexed modulo 32 through the 1-based Mid, so each must hold at least
		/// 32 characters or Substring throws.
		/// </summary>
		private string _key = StringTable.Get(0x4638);
		private string _salt = StringTable.Get(0x4679);
		private string _seed = StringTable.Get(0x46BA);
		#endregion

		#region コンストラクタ
		/// <summary>
		///  コンストラクタ
		/// </summary>
		public SecretStuff()
		{
		}
		#endregion

		/// <summary>
		/// 暗号化文字を生成
		/// </summary>
		/// <param name="name"></param>
		/// <param name="code"></param>
		public string GenerateKey(string name,string code)
		{
			if (name==null || name.Trim().Length==0) return null;
			if (code==null || code.Trim().Length==0) return null;
			
			string text = name + code;
			int 	sum = 0;
			int 	totlenght=0;
			
			string hexString=null;
			string key=null;
			string salt=null;
			
			// The seed's ASCII bytes set the output length: hexString is that buffer as text, so
			// Len(hexString) equals the seed length.
			_buffer = ToBytes(_seed);
			key  = _key;
			salt = _salt;
			hexString = ToText(_buffer);

			totlenght = Len(text);
			for(int i=0 ; i<totlenght ; i++)
			{
				// Characters are read from the end because Mid is 1-based, so i=0 reads the last
				// one. For text "AB", i=0 adds 66 (sum 66) and i=1 adds 65+3 (sum 134); sum
				// carries over, so each later byte update depends on all earlier characters.
				sum = Asc(Mid(text , totlenght-i ,1)) + (i*3) + sum;
				for(int j = 0 ; j<Len(hexString) ; j++)
				{
					// Each byte j is shifted by the key character at (sum+j)%32 plus j, wrapped
					// modulo 256 so Convert.ToByte never overflows.
					string c = Mid(key, ((sum + j) % 32) + 1 , 1);
					int v = Asc(c) + j;
					int n = ((int)Convert.ToInt32(_buffer[j]) + v) % 256;
					_buffer[j] = Convert.ToByte(n);
				}
			}
			
			for(int i = 0 ; i<Len(hexString) ; i++)
			{								
				// Each byte selects one salt character: byte 200 gives 200%32=8 and the ninth
				// character. The result therefore consists only of salt characters and is as long
				// as the seed.
				int pos = ((int)Convert.ToInt32(_buffer[i])) % 32;
				string c = Mid(salt, pos+1 , 1);
				int ascii = Asc(c); 
				_buffer[i] = Convert.ToByte(ascii);
			}
			
			text = ToText(_buffer);
			return text;
		}

		/// <summary>
		/// ファイルから暗号化文字を取得
		/// </summary>
		/// <param name="path"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		public string ReadKeyFromFile(string path,string name,string code)
		{
			// A blank argument or a missing file yields an empty string rather than null, which
			// the Check methods treat as no key found.
			if (path==null || path.Trim().Length==0) return "";
			if (name==null || name.Trim().Length==0) return "";
			if (code==null || code.Trim().Length==0) return "";

			if ( ! File.Exists(path) ) return "";
			StreamReader sr = File.OpenText(path);
			if (sr==null) return "";

			string key = "";
			string s;
			string text = name + code;

			while (( s = sr.ReadLine()) != null)
			{
					// A line is an item, a separator and a key; pos>0 skips lines that start with
					// the separator, and the first line whose item exactly equals name+code wins.
					int pos  = s.IndexOf(StringTable.Get(0x3F5D));
					if (pos>0)
					{
						string item = s.Substring(0 , pos );
						if (text==item)
						{
							key = s.Substring(pos+1);
							break;
						}
					}
			}
			sr.Close();

			return key;
		}

		/// <summary>
		/// ソフト付属のファイルから暗号化文字を取得
		/// </summary>
		/// <param name="name"></param>
		/// <param name="code"></param>
		public string ReadKeyFromLicenseFile(string name,string code)
		{
			// The string-table file name is appended directly to the directory, with no separator
			// inserted.
			string lpath = Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location );
			lpath += StringTable.Get(0x45F6);
			return ReadKeyFromFile(lpath , name , code);
		}

		/// <summary>
		/// 暗号化文字をチェック
		/// </summary>
		/// <param name="key"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public bool CheckKey(string key,string name,string code)
		{
			// The check is an ordinal string comparison with the regenerated key; a blank name or
			// code makes GenerateKey return null, which never equals a non-null key.
			if (key==null) return false;
			if (name==null) return false;
			if (code==null) return false;

			string generated = GenerateKey(name , code);
			if (generated==key) return true;
			return false;
		}

		/// <summary>
		///  暗号化文字をチェック (パス名を指定)
		/// </summary>
		/// <param name="path"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public bool CheckKeyFile(string path,string name,string code)
		{
			if (name==null) return false;
			if (code==null) return false;

			string key = this.ReadKeyFromFile(path , name , code);
			if (key==null || key.Trim().Length==0) return false;

			return this.CheckKey(key , name,code);
		}

		/// <summary>
		///  暗号化文字をチェック(ソフト付属のlicense.txtを使ったチェック)
		/// </summary>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public bool CheckLicense(string name,string code)
		{
			if (name==null) return false;
			if (code==null) return false;

			string key = this.ReadKeyFromLicenseFile(name , code);
			if (key==null || key.Trim().Length==0) return false;

			return this.CheckKey(key , name,code);
		}

		private byte[] ToBytes(string text)
		{
			System.Text.ASCIIEncoding  asciiEncoding = new System.Text.ASCIIEncoding();
			return asciiEncoding.GetBytes(text);
		}
	
		private string ToText(byte[] bytes)
		{
			System.Text.ASCIIEncoding  asciiEncoding = new System.Text.ASCIIEncoding();
			return asciiEncoding.GetString(bytes, 0,bytes.Length);
		}

		/// <summary>
		/// 1-based like Basic's Mid: start 1 is the first character, and start 0 or a range past
		/// the end throws from Substring.
		/// </summary>
		private string Mid(string text , int start , int length)
		{
			if (text==null) return null;
			string box = text.Substring(start-1 , length);
			return box;
		}

		private int Len(string text)
		{
			if (text==null) return 0;
			return text.Length;
		}

		/// <summary>
		/// Accepts exactly one character; ASCIIEncoding turns any non-ASCII character into '?', so
		/// all such characters count as 63.
		/// </summary>
		private static int Asc(string character)
		{
			if (character.Length==1)
			{
				System.Text.ASCIIEncoding  asciiEncoding = new System.Text.ASCIIEncoding();
				int asciiCode =(int)asciiEncoding.GetBytes(character)[0] ;
				return asciiCode;
			}
			throw new ApplicationException(StringTable.Get(0x4609));
		}
	}
}
