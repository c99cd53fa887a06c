namespace com.obvolor.cusdeci.controls
{
	/// <summary>
	/// CusdeciDataGrid 报关单系统的数据表格（用户权限管理界面的角色、组、用户列表），
	/// 界面上只使用 DataGrid 本身的属性和事件。
	/// </summary>
	public class CusdeciDataGrid : System.Windows.Forms.DataGrid
	{
	}
}
