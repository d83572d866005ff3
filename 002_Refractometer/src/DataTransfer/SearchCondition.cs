// uc_Data.cs imports this namespace of the data library; nothing from it is used, so it only has to exist.
namespace DataClass.SearchCondition
{
}
