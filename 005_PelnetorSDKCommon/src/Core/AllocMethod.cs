namespace Pelnetor.SDK.Common.Core
{
    internal enum AllocMethod
    {
        HGlobal = 0,
        CoTaskMem = 1
    }
}
