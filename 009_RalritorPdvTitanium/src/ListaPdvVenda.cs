namespace RalritorPdvTitanium
{
    class ListaPdvVenda
    {
    }
}
