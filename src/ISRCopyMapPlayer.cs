/*
 * Two layers: ICopyMapManager enters and exits maps, and ISRCopyMapPlayer wraps it with path setup
 * and an exit callback, holding the manager in a settable property.
 */
using System;

namespace SRCopyMapPlayer
{
    /// <summary>
    /// =========核心层接口=============
    /// </summary>
    public interface ICopyMapManager
    {
	    bool EnterCopyMap(string path, Action OnLoadFinish = null);

        void ExitCopyMap();
    }

    /// <summary>
    /// =========业务层接口==============
    /// </summary>
    public interface ISRCopyMapPlayer
    {
        ICopyMapManager CopyMapManager { get; set; }

        //设置环境路径
        void SetEnvironmentPath(string uiPath = null, string luaLibPath = null);

        bool EnterCopyMap(string path, Action OnLoadFinish = null);

        void ExitCopyMap();

        void SetOnExitCallBack(Action exitCallBack);
    }
}
