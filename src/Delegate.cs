using CodeData;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Inspect_Model
{
	//图文树进行
	public delegate int Deg_ModifyNode(string sEleName);
	//添加程序
	public delegate CProgNodeData Deg_AddProg(enumProgNodeType eProg, string Name, CCmdSingleList cellList);
	//更新显示类型
	public delegate int Deg_UpdateProgNode(CProgNodeData cProg, eMsKey msKey, List<string> cellList, int index);
	//图文树 修正值 传出去修改运行
	public delegate int Deg_AfterTreeModifyNodeValue(CProgNodeData cProg);
	//更改程序
	public delegate int Deg_ModifyProg(CProgNodeData cProg, eMsKey msKey, List<string> cellList, int index, string oldName);
	//添加程序单句命令
	public delegate int Deg_AddProgNodeCmd(CProgNodeData cProg, string oldName, bool IsTip = false);
	//修改程序
	public delegate int Deg_ModifyProgNodeCmd(CProgNodeData cProg, string oldName);
	//保存图文表
	public delegate bool Deg_SaveForm(bool HasForm, bool HasUser);
	//保存图形
	public delegate void Deg_SavePicture(string PicName);
	//显示消息框
	public delegate DialogResult Deg_ShowMessageBox(string sTip, string sTitle);
	//设置单个程序参数得速度/加速度
	public delegate bool Deg_SetProSingleParam(string name, enumProgNodeType type);
	//设置当前程序加载的参数模式
	public delegate bool Deg_SetCurProParams(string sNodeName, int nMode);
	//设置运行时出现异常（暂停运行时让异常生效）
	public delegate void Deg_RunException(bool IsDisplay);
	//设置当前节点为插入位置
	public delegate bool Deg_SetNodeAsInsertPosition(object oCustomTreeNode);
	//设置实例化图元到坐标系
	public delegate bool Deg_RunBuildElement(CElement cEle);
	//设置Pcs坐标系状态条
	public delegate void Deg_DisCamera(CViewData cViewData,bool bRefreshTreeView);
	// 点Pcs部分路径  group是全部的pat
	public delegate void Deg_DisplayPath(List<CPartData> cPartList, bool bClearOld = true, bool bTGPoint = false, bool bNeedTransferPcs = false);
	//匹配按键得函数名字
	public delegate bool Deg_KeyFunction(string sKey, string sFunction);
	//匹配按键
	public delegate int Deg_KeyDone(int nKey, string sKeyMsg);
	//异常消息框Form
	public delegate void Deg_ShowExceptionForm(CExceptionBase cExc);
}
