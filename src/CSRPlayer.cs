/*
 * Adds copy-map UI folders to the FairyGUI search paths and passes enter and exit requests to an
 * injected ICopyMapManager. Call EnterCopyMap before ExitCopyMap, because exit removes the ui
 * folder under the path saved on entry and then runs the exit callback. Without a base UI path,
 * StreamingAssets/FairyGuiUIRes/ is used.
 */
using Autofac;
using System;
using System.IO;

namespace SRCopyMapPlayer
{
    [Register(Singleton = true)]
    public class CSRPlayer : ISRCopyMapPlayer
    {
        Action _exitCallBack;
        Action _loadFinish;
        string _uiPath;
        string _luaLibPath;
        string _mainPath;
        public ICopyMapManager CopyMapManager { get; set; }

        public void SetEnvironmentPath(string uiPath = null, string luaLibPath = null)
        {
            _uiPath = uiPath;
            //fairygui加载ui路径
            NdGuiPath.AddFairyGUISearchPath(NdGuiPath.GetWWWStreamPath(_uiPath));
            _luaLibPath = luaLibPath;
        }

        public void SetOnExitCallBack(Action exitCallBack)
        {
            _exitCallBack = exitCallBack;
        }

        public bool EnterCopyMap(string path, Action OnLoadFinish = null)
        {
            // A null or empty base path, including a null passed to SetEnvironmentPath, falls back
            // to the default folder and registers it.
            if(string.IsNullOrEmpty( _uiPath))
            {
                _uiPath = GetUIPath();
                NdGuiPath.AddFairyGUISearchPath(NdGuiPath.GetWWWStreamPath(_uiPath));
            }

            // This path is added before the manager check, so a false return still leaves it
            // registered.
            NdGuiPath.AddFairyGUISearchPath(NdGuiPath.GetWWWStreamPath(Path.Combine(path, "ui")));
            _mainPath = path;
            _loadFinish = OnLoadFinish;
            if (CopyMapManager==null)
            {
                UnityEngine.Debug.Log("======EnterCopyMap error,have not set CopyMapManager!");
                return false;
            }
            return CopyMapManager.EnterCopyMap( path, OnLoadFinish);
        }

        public void ExitCopyMap()
        {
            CopyMapManager.ExitCopyMap();
           
            NdGuiPath.RemoveFairyGUISearchPath(NdGuiPath.GetWWWStreamPath(Path.Combine(_mainPath, "ui")));
            _exitCallBack?.Invoke();
        }

        #region 

        string GetCopyMapPath()
        {
            return UnityEngine.Application.streamingAssetsPath + "/CopyMap";
        }

        string GetUIPath()
        {
            return UnityEngine.Application.streamingAssetsPath + "/FairyGuiUIRes/";
        }

        #endregion
    }
}
