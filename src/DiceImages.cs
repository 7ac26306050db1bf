/*
 * Loads eight suit bitmaps once at construction and exposes them through read-only properties: a
 * plain and a selected version for each of heart, diamond, spade and club. Each bitmap comes from
 * a resource embedded in the executing assembly, looked up by file name with the PocketDice
 * namespace in front.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;

namespace PocketDice
{
	/// <summary>
	/// Bitmaps used for diplaying dice and scoring operations
	/// </summary>
	public class DiceImages
	{
		private Bitmap _heart=null;		public Bitmap Heart { get { return _heart; } }
		private Bitmap _diamond=null;	public Bitmap Diamond { get { return _diamond; } }
		private Bitmap _spade=null;		public Bitmap Spade { get { return _spade; } }
		private Bitmap _club=null;		public Bitmap Club { get { return _club; } }
		private Bitmap _heart_s=null;	public Bitmap Heart_Selected { get { return _heart_s; } }
		private Bitmap _diamond_s=null; public Bitmap Diamond_Selected { get { return _diamond_s; } }
		private Bitmap _spade_s=null;	public Bitmap Spade_Selected { get { return _spade_s; } }
		private Bitmap _club_s=null;	public Bitmap Club_Selected { get { return _club_s; } }

		/// <summary>
		/// All eight images are loaded here; frmMain builds one instance as a field initializer and
		/// passes it to every die.
		/// </summary>
		public DiceImages()
		{
			_heart = GetEmbeddedResourceImage("heart.bmp");
			_diamond = GetEmbeddedResourceImage("diamond.bmp");
			_spade = GetEmbeddedResourceImage("spade.bmp");
			_club = GetEmbeddedResourceImage("club.bmp");
			
			_heart_s = GetEmbeddedResourceImage("heart_s.bmp");
			_diamond_s = GetEmbeddedResourceImage("diamond_s.bmp");
			_spade_s = GetEmbeddedResourceImage("spade_s.bmp");
			_club_s = GetEmbeddedResourceImage("club_s.bmp");
		}


		private Bitmap GetEmbeddedResourceImage(string fileName) {
			// get the current assembly
			Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			
			// load the stream for the resource
			Stream file = thisExe.GetManifestResourceStream(String.Format("PocketDice.{0}", fileName));

			// create a new bitmap from the stream
			Bitmap bmp = new Bitmap(file);

			return bmp;
		}
	}

}
