namespace Salary.DataConfig.Field
{
	/// <summary>
	/// 把界面上的项目定义写入一个人员类型的项目
	/// </summary>
	public interface IFieldUpdater
	{
		void SetField(Field field);
	}
}
