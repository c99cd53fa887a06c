/*
 * Kinds of criteria: And, Or connectives, OrderBy and GroupBy clauses.
 */
namespace com.obvolor.BellaLio.OleDb
{
	internal enum CriteriaTypes
	{
		And ,
		Or ,
		OrderBy , 
		GroupBy 
	} ;
}
