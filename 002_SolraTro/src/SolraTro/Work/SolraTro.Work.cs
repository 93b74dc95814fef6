namespace SolraTro.Work
{
}
