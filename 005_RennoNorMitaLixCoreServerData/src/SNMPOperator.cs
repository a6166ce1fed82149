namespace RennoNor.MitaLix.CoreServerData
{
}
