/*
 * Keeps a fixed table of ten high-score records in memory and stores it as XML in a file under the
 * program folder. The Data constructor reads each HighScore element's score, name and date
 * attributes into the array in file order. It pads unused slots with empty records whose score is
 * -1. A missing file gives an all-empty table, and any other read error is shown in a message box
 * before the same padding. IsNewHighScore and StoreHighScore rely on the last slot holding the
 * lowest score, which SortHighScores keeps by ordering the array from highest to lowest, and Save
 * re-sorts and rewrites the whole file.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;

namespace PocketDice
{
	public class HighScoreRecord
	{
		/// <summary>
		/// -1 marks an empty slot; the high score form hides such records, and any score of zero or
		/// more beats it.
		/// </summary>
		private int _score = -1;
		private string _name = "";
		private DateTime _date;

		public int Score {
			get {
				return _score;
			}
			set {
				_score = value; 
			}
		}
	
		public string Name {
			get {
				return _name;
			}
			set {
				_name = value;
			}
		}

		public DateTime Date {
			get {
				return _date;
			}
			set {
				_date = value;
			}
		}
			
		public HighScoreRecord()
		{
		}

		/// <summary>
		/// Reads the attributes of the element the reader is on; a missing or malformed value
		/// throws, which the Data constructor's general catch turns into a message and an all-empty
		/// table.
		/// </summary>
		public HighScoreRecord (XmlTextReader xml) {
			_score = int.Parse(xml.GetAttribute("score"));
			_name = xml.GetAttribute("name");
			_date = XmlConvert.ToDateTime(xml.GetAttribute("date"), "yyyy-MM-dd");
		}

		public HighScoreRecord (HighScoreRecord source) {
			_score = source.Score;
			_name = source.Name;
			_date = source.Date;
		}

		public void WriteXmlRecord(XmlTextWriter xml) {
			xml.WriteStartElement("HighScore");
			xml.WriteStartAttribute("score", "");
			xml.WriteString(_score.ToString());
			xml.WriteEndAttribute();
			xml.WriteStartAttribute("name", "");
			xml.WriteString(_name);
			xml.WriteEndAttribute();
			xml.WriteStartAttribute("date", "");
			// Uses the same yyyy-MM-dd format the reading constructor parses, so only the day
			// survives a round trip.
			xml.WriteString(_date.ToString("yyyy-MM-dd"));
			xml.WriteEndAttribute();

			xml.WriteEndElement();
		}
	}

	public class Data
	{
		const int kMAX_HIGHSCORES = 10;
		const string kDATA_FILE = "\\Program Files\\PocketDice\\data.xml";

		HighScoreRecord[] _list;
		public HighScoreRecord[] HighScores {
			get {
				return _list;
			}
		}

		public Data()
		{
			_list = new HighScoreRecord[kMAX_HIGHSCORES];

			int index = -1;
			
			XmlTextReader xml = null;
			FileStream fs = null;
			
			try
			{
				fs = new FileStream (kDATA_FILE, FileMode.Open);

				xml = new XmlTextReader(fs);
				// With no resolver, the reader does not fetch external entities or DTDs.
				xml.XmlResolver = null;
				xml.MoveToContent();
                
				while (xml.Read())
				{
					switch (xml.Name) 
					{
						case "HighScore" : 
						{
							// Records past the tenth still advance index but are dropped.
							index++;
							if (index < kMAX_HIGHSCORES)
								_list[index] = new HighScoreRecord(xml);
							break;
						}
					}
				}
				// index was the last filled slot, so step past it: with three records index goes
				// from 2 to 3, and slots 3 to 9 get empty records.
				index++;
				if (index < kMAX_HIGHSCORES) {
					for (int i=index; i<kMAX_HIGHSCORES; i++)
						_list[i] = new HighScoreRecord();
				}
			}
			catch (FileNotFoundException) {
				for (int i=0; i<kMAX_HIGHSCORES; i++)
					_list[i] = new HighScoreRecord();
			}
			catch (Exception e) {
				MessageBox.Show(e.ToString(), "Error Loading High Scores");
				
				for (int i=0; i<kMAX_HIGHSCORES; i++)
					_list[i] = new HighScoreRecord();
			}
			finally
			{
				if (xml != null) xml.Close();
				if (fs != null) fs.Close();
			}
		}

		public bool IsNewHighScore(int score) {
			// Slot 9 is the lowest only while the array is sorted; a score equal to it does not
			// count as new.
			if (_list[kMAX_HIGHSCORES-1].Score < score) return true;
			else return false;
		}

		public int StoreHighScore(int score, string name) {
			DateTime now = DateTime.Today;
			
			// The new entry replaces the lowest record in place, then sorting moves it up to its
			// rank.
			_list[kMAX_HIGHSCORES-1].Score = score;
			_list[kMAX_HIGHSCORES-1].Name = name;
			_list[kMAX_HIGHSCORES-1].Date = now;

			SortHighScores();

			// Searched from the bottom, as the new entry sorts below older equal ones.
			for (int i=kMAX_HIGHSCORES-1; i>=0; i--) {
				if (_list[i].Score == score && _list[i].Name == name && _list[i].Date == now)
					return i;
			}
			return -1;
		}

		public void SortHighScores() {
			// Simple bubble sort to order the high scores
			HighScoreRecord e;
			// Ten full passes over nine adjacent pairs; the strict < never swaps equal scores, so
			// earlier entries stay above later ones with the same score.
			for (int passes=0; passes<kMAX_HIGHSCORES; passes++)
				for (int i=0; i<kMAX_HIGHSCORES-1; i++)
					if (_list[i].Score < _list[i+1].Score) {
						e = _list[i];
						_list[i] = _list[i+1];
						_list[i+1] = e;
					}
		}

		public void ClearHighScores() {
			for (int i=0; i < kMAX_HIGHSCORES; i++) {
				// Resets the records in place, so the same objects stay in the array.
				_list[i].Score = -1;
				_list[i].Name = "";
				_list[i].Date = DateTime.MinValue;
			}
		}

		public void Save() {
			// make sure the scores are sorted
			SortHighScores();

			XmlTextWriter xmlFile = null;
			
			try {
				// The writer creates or overwrites the file, so the whole table is rewritten on
				// each save.
				xmlFile = new XmlTextWriter(kDATA_FILE, Encoding.UTF8);
			
				xmlFile.WriteStartDocument();
				xmlFile.WriteStartElement("HighScores");

				for(int i=0; i< _list.Length; i++)
					_list[i].WriteXmlRecord(xmlFile);

				xmlFile.WriteEndElement();
				xmlFile.WriteEndDocument();
			}
			catch (Exception e) {
				MessageBox.Show(e.ToString());
			}
			finally {
				if (xmlFile != null) xmlFile.Close();
			}
		}		
	}

}
