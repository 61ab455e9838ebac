/*
 * Holds one skin engine shared by the whole program. ShowFace points it at a skin file and turns
 * it on, RemoveSkin turns it off, and ChangeSkin lets the user pick an .ssk file and hands it to
 * ShowFace.
 */
using System.Windows.Forms;
namespace School
{
	/// <summary>
	/// Skin 的摘要说明。
	/// </summary>
	class Skin
	{
		static public Sunisoft.IrisSkin.SkinEngine skin=new Sunisoft.IrisSkin.SkinEngine ();      
	
		//加载皮肤
		public static void ShowFace(string sskFileName)
		{
			//设置皮肤文件
			skin.SkinFile =sskFileName;
			//启用皮肤应用
			skin.Active=true;
		}
		//卸载皮肤
		public static void  RemoveSkin()
		{
			if (skin==null ) return;
			//卸载皮肤
			skin.Active =false;
		}
		//切换皮肤
		public static void  ChangeSkin()
		{
			//打开对话框，选取皮肤文件名
			OpenFileDialog Opd=new OpenFileDialog();
			Opd.Title="切换皮肤--请选择皮肤文件";
			Opd.FileName="";
			Opd.Filter="皮肤文件(*.SSK)|*.ssk";
			if ( Opd.ShowDialog()==DialogResult.OK)
			{
				//切换皮肤
				ShowFace(Opd.FileName);
			}
		}
	}
}
