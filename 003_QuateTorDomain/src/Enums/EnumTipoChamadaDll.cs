namespace QuateTor.Domain.Enums
{
    /// <summary>
    /// Convenção de chamada da biblioteca do SAT.
    /// </summary>
    public enum EnumTipoChamadaDll
    {
        stdcall = 0,
        TipoStdCall = stdcall,
        cdecl = 1
    }
}
