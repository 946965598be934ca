/// <summary>
/// Transfer modes: direct, direct only or file transfer; Direct is the default.
/// </summary>
public enum TransferMode
{
    Direct = 0,
    DirectOnly = 1,
    FileTransfer = 2
}
