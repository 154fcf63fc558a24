namespace Quaterex.ProjectM.Core
{
    /// <summary>
    /// The client's game functions, each reached through its own screen.
    /// </summary>
    public enum UIFunctionType
    {
        UITYPE_CHUANGWANG_BAOZANG,
        UITYPE_JIEBIAO,
        UITYPE_INVASION,
        UITYPE_DEMON,
        UITYPE_ADVENTURE,
        UITYPE_SFEXPRESSAGE,
        UIYTPE_DAOCHANG,
        UITYPE_YUNGONGJUQI,
    }
}
