/*
 * Pairs a project's name with its folder path as a value type.
 */
namespace PltSim
{	public struct PROJ_INFO
	{	public string strProjName;			//プロジェクト名
		public string strProjFoldPath;		//プロジェクトフォルダ
	}
}
