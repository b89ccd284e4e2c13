using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace EvviRex.scenProc.Properties
{
	/// <summary>
	/// strongly typed access to the images embedded in the application
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		/// <summary>
		/// the cached resource manager of this assembly
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("EvviRex.scenProc.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// the culture used for the resource lookups
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		private static Bitmap GetBitmap(string name)
		{
			return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
		}

		internal static Bitmap _object { get { return GetBitmap("_object"); } }

		internal static Bitmap application_lightning { get { return GetBitmap("application_lightning"); } }

		internal static Bitmap document_new { get { return GetBitmap("document-new"); } }

		internal static Bitmap document_open { get { return GetBitmap("document-open"); } }

		internal static Bitmap document_properties { get { return GetBitmap("document-properties"); } }

		internal static Bitmap document_save { get { return GetBitmap("document-save"); } }

		internal static Bitmap document_save_as { get { return GetBitmap("document-save-as"); } }

		internal static Bitmap edit_find { get { return GetBitmap("edit-find"); } }

		internal static Bitmap edit_redo { get { return GetBitmap("edit-redo"); } }

		internal static Bitmap edit_undo { get { return GetBitmap("edit-undo"); } }

		internal static Bitmap extrude { get { return GetBitmap("extrude"); } }

		internal static Bitmap field { get { return GetBitmap("field"); } }

		internal static Bitmap fs2004_logo { get { return GetBitmap("fs2004_logo"); } }

		internal static Bitmap fsx_logo { get { return GetBitmap("fsx_logo"); } }

		internal static Bitmap help_browser { get { return GetBitmap("help-browser"); } }

		internal static Bitmap image_add { get { return GetBitmap("image_add"); } }

		internal static Bitmap image_delete { get { return GetBitmap("image_delete"); } }

		internal static Bitmap method { get { return GetBitmap("method"); } }

		internal static Bitmap p3d_logo { get { return GetBitmap("p3d_logo"); } }

		internal static Bitmap particulator { get { return GetBitmap("particulator"); } }

		internal static Bitmap play { get { return GetBitmap("play"); } }

		internal static Bitmap process_stop { get { return GetBitmap("process-stop"); } }

		internal static Bitmap projection { get { return GetBitmap("projection"); } }

		internal static Bitmap roof4 { get { return GetBitmap("roof4"); } }

		internal static Bitmap tree { get { return GetBitmap("tree"); } }

		internal static Bitmap validate { get { return GetBitmap("validate"); } }

		internal static Bitmap zoom { get { return GetBitmap("zoom"); } }
	}
}
