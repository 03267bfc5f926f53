/// <summary>
/// Lifecycle contracts: IInit and IStep both carry Clear, while ILuaWrap stands alone.
/// </summary>
public interface IInit : IClear
{
    void Init();
}

public interface IClear
{
    void Clear();
}

public interface IStep : IInit, IClear
{
    void Step();
}

public interface ILuaWrap
{
    void Register();
}
