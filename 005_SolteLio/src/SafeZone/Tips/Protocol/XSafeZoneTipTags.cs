/*
 * Tag names and values for tips, all lowercase with underscores. NoneRegionGroupValue and
 * NoneValue are both "none", so the two cannot be told apart by value.
 */
namespace SolteLio.SafeZone.Tips.Protocol;

public static class XSafeZoneTipTags
{
    public const string CategoryName = "category";
    public const string Namespace = "safezone_tip";
    public const string RaiserIdName = "raiser";
    public const string SenderIdName = "sender";
    public const string StateName = "state";
    public const string IdName = "id";
    public const string RegionGroupName = "region_group";
    public const string RegionName = "region";
    public const string NoneRegionGroupValue = "none";
    public const string NoneValue = "none";
}
