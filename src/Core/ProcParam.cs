/*
 * Empty parameter object that BaseHandler.Execute passes to ExecuteProcess.
 */
namespace Node.Core.Biz.Manageable.Parameters
{
    public class ProcParam { }
}
