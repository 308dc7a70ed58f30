namespace evnerel
{
  /// <summary>
  /// The private state, delegate types and native declarations of the partial class Task.
  /// </summary>
  public partial class Task
  {
    private System.IntPtr native_task;

    // Stands in for Task.cs's own property until Task.cs is built.
    public System.IntPtr Native { get { return native_task; } }
  }
}
