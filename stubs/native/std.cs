// Stands in for the native half of the bridge: the C++ runtime (std containers, strings, shared pointers and the native model storage they hold).
// Each type is opaque to managed code, which only passes pointers to it; the size is set where the bridge states it.
using System.Runtime.InteropServices;

namespace std
{
    internal struct _Container_base0 { }
    internal struct AutoCompleteNative { }
    public struct AutoCompleteSharedPtr { }
    public struct axh { }
    public struct aze { }
    public struct bbb { }
    internal struct bbs { }
    public struct bih { }
    public struct bii { }
    internal struct BindStorageA { }
    internal struct BindStorageB { }
    internal struct BindStorageC { }
    internal struct BindStorageD { }
    internal struct bip { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct biq { }
    internal struct biv { }
    internal struct bsr { }
    public struct but { }
    internal struct CallHistoryItemNative { }
    public struct CallHistoryItemSharedPtr { }
    public struct CallHistoryRecordChangeHandler { }
    internal struct CallHistoryRecordNative { }
    public struct CallHistoryRecordSharedPtr { }
    public struct ccb { }
    public struct ccc { }
    public struct ccd { }
    public struct cce { }
    public struct ccf { }
    public struct ccg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct cch { }
    public struct cjn { }
    public struct cky { }
    public struct CollectionChangeHandle { }
    public struct CommandSharedPtr { }
    public struct dnc { }
    public struct dnd { }
    public struct dne { }
    public struct dnf { }
    public struct eer { }
    public struct efd { }
    public struct efe { }
    public struct eff { }
    public struct ekz { }
    public struct ela { }
    public struct elb { }
    public struct elc { }
    public struct eld { }
    public struct ele { }
    public struct elf { }
    public struct elg { }
    public struct elh { }
    public struct eli { }
    public struct elj { }
    public struct elk { }
    public struct ell { }
    public struct ema { }
    public struct emb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct emc { }
    internal struct emg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct emm { }
    internal struct EntityBase { }
    public struct EntityChangedHandle { }
    public struct EntityCollectionHandle { }
    public struct EntitySharedPtr { }
    internal struct eph { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct epv { }
    internal struct eqd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct erb { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct euk { }
    internal struct eur { }
    internal struct evb { }
    internal struct evj { }
    internal struct evy { }
    internal struct evz { }
    internal struct ewa { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ewo { }
    internal struct ewv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct eyj { }
    internal struct eyk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct eyo { }
    internal struct ezo { }
    internal struct fab { }
    internal struct fae { }
    internal struct fat { }
    internal struct fbw { }
    internal struct fby { }
    internal struct fca { }
    internal struct fcc { }
    internal struct fce { }
    internal struct fcg { }
    internal struct fcq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fep { }
    internal struct fes { }
    internal struct few { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ffh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ffi { }
    internal struct ffl { }
    internal struct ffm { }
    internal struct ffn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ffw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ffx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ffy { }
    internal struct fgb { }
    internal struct fgc { }
    internal struct fgd { }
    internal struct fgh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct fgm { }
    internal struct fgo { }
    internal struct fgp { }
    internal struct fgt { }
    internal struct fgu { }
    internal struct fgv { }
    internal struct fhi { }
    internal struct fhj { }
    internal struct fhk { }
    internal struct fhn { }
    internal struct fhp { }
    internal struct fhu { }
    internal struct fhz { }
    internal struct FieldBase { }
    public struct FieldChangedHandle { }
    public struct FieldCollectionHandle { }
    public struct FieldSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fio { }
    internal struct fip { }
    internal struct fiq { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct fir { }
    internal struct fis { }
    internal struct fit { }
    internal struct fiu { }
    internal struct fiv { }
    internal struct fiw { }
    internal struct fix { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fjz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fka { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fkb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fkc { }
    internal struct fkf { }
    internal struct fkj { }
    internal struct fkl { }
    internal struct fkm { }
    internal struct fks { }
    internal struct fkt { }
    internal struct fld { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct flr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct flt { }
    internal struct flv { }
    internal struct flw { }
    internal struct fmb { }
    internal struct fmf { }
    internal struct fmj { }
    internal struct fmk { }
    internal struct fml { }
    internal struct fmm { }
    internal struct fmn { }
    internal struct fmo { }
    internal struct fnw { }
    internal struct fnx { }
    internal struct fny { }
    internal struct fnz { }
    internal struct foa { }
    internal struct fob { }
    internal struct foo { }
    internal struct foq { }
    internal struct fot { }
    internal struct fou { }
    internal struct fpf { }
    internal struct fpj { }
    internal struct fpm { }
    internal struct fpx { }
    internal struct fpy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct frr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct frs { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct frt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fru { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct frv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct frw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct frx { }
    internal struct fsa { }
    internal struct fsd { }
    internal struct fse { }
    internal struct fsf { }
    internal struct fso { }
    internal struct fsp { }
    internal struct fsq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct fta { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ftc { }
    internal struct fte { }
    internal struct ftf { }
    internal struct ftg { }
    internal struct ftk { }
    internal struct fto { }
    internal struct ftp { }
    internal struct ftq { }
    internal struct ftr { }
    internal struct fts { }
    internal struct ftt { }
    internal struct fus { }
    internal struct fut { }
    internal struct fuu { }
    internal struct fuv { }
    internal struct fuw { }
    internal struct fux { }
    internal struct fuy { }
    internal struct fuz { }
    internal struct fvf { }
    internal struct fvh { }
    internal struct fvj { }
    internal struct fvl { }
    internal struct fvn { }
    internal struct fvo { }
    internal struct fvw { }
    internal struct fvz { }
    internal struct fwh { }
    internal struct fwi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxi { }
    internal struct fxj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxs { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct fxu { }
    internal struct fxx { }
    internal struct fxy { }
    internal struct fxz { }
    internal struct fyf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct fyk { }
    internal struct fym { }
    internal struct fyn { }
    internal struct fyr { }
    internal struct fys { }
    internal struct fyt { }
    internal struct fzg { }
    internal struct fzh { }
    internal struct fzi { }
    internal struct fzj { }
    internal struct fzq { }
    internal struct fzs { }
    internal struct fzu { }
    internal struct fzz { }
    internal struct gae { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gbk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gbl { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gbm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gbn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gbo { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gbp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gbq { }
    internal struct gbt { }
    internal struct gbu { }
    internal struct gbv { }
    internal struct gcd { }
    internal struct gce { }
    internal struct gcf { }
    internal struct gcg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gco { }
    internal struct gcq { }
    internal struct gcr { }
    internal struct gcv { }
    internal struct gcw { }
    internal struct gcx { }
    internal struct gdk { }
    internal struct gdl { }
    internal struct gdm { }
    internal struct gdn { }
    internal struct gdz { }
    internal struct geb { }
    internal struct ged { }
    internal struct gei { }
    internal struct gen { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gft { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gfu { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gfv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ggf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ggo { }
    internal struct ggu { }
    internal struct ggv { }
    internal struct ghm { }
    internal struct ghn { }
    internal struct gho { }
    internal struct ghr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gih { }
    internal struct gij { }
    internal struct gik { }
    internal struct gip { }
    internal struct giq { }
    internal struct gir { }
    internal struct gjf { }
    internal struct gjg { }
    internal struct gjh { }
    internal struct gjt { }
    internal struct gjv { }
    internal struct gka { }
    internal struct gkd { }
    internal struct gkj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gmi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gmj { }
    internal struct gmk { }
    internal struct gml { }
    internal struct gmn { }
    internal struct gmo { }
    internal struct gmp { }
    internal struct gmt { }
    internal struct gmu { }
    internal struct gng { }
    internal struct gni { }
    internal struct gnm { }
    internal struct gnp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gnx { }
    internal struct gny { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gog { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct goh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct goi { }
    internal struct gol { }
    internal struct gon { }
    internal struct gou { }
    internal struct gov { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gpe { }
    internal struct gpg { }
    internal struct gph { }
    internal struct gpn { }
    internal struct gpo { }
    internal struct gpp { }
    internal struct gqc { }
    internal struct gqd { }
    internal struct gqe { }
    internal struct gqg { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct gqh { }
    internal struct gqi { }
    internal struct gqj { }
    internal struct gqk { }
    internal struct gqm { }
    internal struct gqo { }
    internal struct gqp { }
    internal struct gqq { }
    internal struct gqs { }
    internal struct gre { }
    internal struct grf { }
    internal struct grg { }
    internal struct gri { }
    internal struct grt { }
    internal struct grx { }
    internal struct gry { }
    internal struct gsb { }
    internal struct gsp { }
    internal struct gsv { }
    internal struct gtb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct guk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gul { }
    internal struct guo { }
    internal struct gup { }
    internal struct guq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct guv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct guw { }
    internal struct guz { }
    internal struct gva { }
    internal struct gvb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gve { }
    internal struct gvf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gvi { }
    internal struct gvj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gvl { }
    internal struct gvm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gvo { }
    internal struct gvp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gvx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gvy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gvz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gwa { }
    internal struct gwb { }
    internal struct gwc { }
    internal struct gwi { }
    internal struct gwj { }
    internal struct gwn { }
    internal struct gwo { }
    internal struct gwt { }
    internal struct gwv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gxc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct gxd { }
    internal struct gxg { }
    internal struct gxh { }
    internal struct gxq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gxw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gxx { }
    internal struct gya { }
    internal struct gyb { }
    internal struct gyc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gyl { }
    internal struct gym { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gys { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gyt { }
    internal struct gyw { }
    internal struct gyx { }
    internal struct gzc { }
    internal struct HelperSharedPtr { }
    public struct hfl { }
    public struct hov { }
    public struct how { }
    public struct hox { }
    public struct hqn { }
    public struct hsy { }
    public struct hsz { }
    public struct htx { }
    public struct huc { }
    public struct hud { }
    public struct hve { }
    public struct hvf { }
    public struct hvq { }
    public struct hvu { }
    public struct hvy { }
    public struct hwi { }
    public struct hwj { }
    public struct hwk { }
    public struct hzf { }
    public struct hzg { }
    public struct hzh { }
    public struct hzi { }
    public struct hzj { }
    public struct iel { }
    public struct iem { }
    public struct ien { }
    public struct ihc { }
    public struct ihm { }
    public struct ihn { }
    public struct iho { }
    public struct ikb { }
    public struct ikf { }
    public struct ile { }
    public struct ilf { }
    public struct ilg { }
    public struct ilh { }
    public struct ili { }
    public struct ilj { }
    public struct isn { }
    public struct iso { }
    public struct itb { }
    public struct itf { }
    public struct itr { }
    public struct its { }
    public struct itt { }
    public struct iuj { }
    public struct iuk { }
    public struct iww { }
    public struct ixa { }
    public struct ixi { }
    public struct ixj { }
    public struct ixk { }
    public struct izz { }
    public struct jaa { }
    public struct jal { }
    public struct jam { }
    public struct jbe { }
    public struct jbf { }
    public struct jbo { }
    public struct jca { }
    public struct jcb { }
    public struct jcc { }
    public struct jew { }
    public struct jfa { }
    public struct jfe { }
    public struct jfq { }
    public struct jfr { }
    public struct jfs { }
    public struct jia { }
    public struct jib { }
    public struct jil { }
    public struct jiq { }
    public struct jir { }
    public struct jkg { }
    public struct jkh { }
    public struct jki { }
    public struct jkj { }
    public struct jkk { }
    public struct jkl { }
    public struct jkm { }
    public struct jkn { }
    public struct jko { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct jsb { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct jvs { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct jvu { }
    internal struct jvv { }
    internal struct jvw { }
    internal struct jvx { }
    internal struct jvy { }
    internal struct jwb { }
    internal struct jwc { }
    internal struct jwd { }
    internal struct jwe { }
    internal struct jwh { }
    internal struct jwi { }
    internal struct jyn { }
    internal struct jyp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct kcc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct kcd { }
    internal struct kce { }
    internal struct kcf { }
    internal struct kcg { }
    internal struct kci { }
    internal struct kfl { }
    internal struct kgn { }
    internal struct kgo { }
    internal struct kgp { }
    internal struct kgq { }
    internal struct kgr { }
    internal struct kgs { }
    internal struct kgv { }
    internal struct kgw { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct kgx { }
    internal struct kgy { }
    internal struct kgz { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct kha { }
    internal struct khb { }
    internal struct khc { }
    internal struct khd { }
    internal struct khf { }
    internal struct khg { }
    internal struct khi { }
    internal struct khl { }
    internal struct khm { }
    internal struct khn { }
    internal struct kho { }
    internal struct khp { }
    internal struct khq { }
    internal struct kht { }
    internal struct khu { }
    internal struct kij { }
    internal struct kil { }
    internal struct kiw { }
    internal struct kix { }
    public struct kj { }
    internal struct kjc { }
    internal struct kjd { }
    internal struct kjy { }
    internal struct kka { }
    internal struct kkh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct kmr { }
    internal struct kmv { }
    internal struct kne { }
    internal struct knf { }
    internal struct kng { }
    internal struct kni { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct knj { }
    internal struct knk { }
    internal struct knl { }
    internal struct knm { }
    internal struct kno { }
    internal struct knq { }
    internal struct knr { }
    internal struct kns { }
    internal struct knu { }
    internal struct koc { }
    internal struct kok { }
    internal struct kon { }
    internal struct koy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct kpu { }
    internal struct kpv { }
    internal struct kqa { }
    internal struct kqb { }
    internal struct kqd { }
    public struct LastCallsIconChangeHandler { }
    internal struct LastCallsIconNative { }
    public struct LastCallsIconSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LicenseHandler { }
    internal struct LicenseKeyChangeSet { }
    internal struct LicenseKeyEntryConstIterator { }
    internal struct LicenseKeyEntryIterator { }
    internal struct LicenseKeyModelConstIterator { }
    internal struct LicenseKeyModelIterator { }
    internal struct LicenseMapConstIterator { }
    internal struct LicenseMapContainer { }
    internal struct LicenseMapIterator { }
    internal struct LicenseMapNode { }
    internal struct LicenseRefCountA { }
    internal struct LicenseRefCountB { }
    internal struct LicenseRefCountBaseC { }
    internal struct LicenseRefCountC { }
    internal struct LicenseSharedPtrA { }
    internal struct LicenseSharedPtrB { }
    internal struct LicenseSharedPtrC { }
    public struct LocatorCollectionHandle { }
    public struct LocatorSharedPtr { }
    internal struct LoggingRefCount { }
    internal struct LoggingSharedPtr { }
    internal struct LoginBinding { }
    internal struct LoginBindingArgs { }
    internal struct LoginBindingBase { }
    internal struct LoginBindingStorage { }
    internal struct LoginBindingTarget { }
    internal struct LoginRefCount { }
    internal struct LoginSharedPtr { }
    public struct lry { }
    public struct ltt { }
    public struct lui { }
    internal struct lxb { }
    internal struct lxd { }
    internal struct lxq { }
    internal struct lxr { }
    internal struct lxu { }
    internal struct lxv { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lye { }
    internal struct lyf { }
    internal struct lyg { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lyh { }
    internal struct lyi { }
    internal struct lyj { }
    internal struct lyk { }
    internal struct lyl { }
    internal struct lym { }
    internal struct lyn { }
    internal struct lyo { }
    internal struct lyp { }
    internal struct lyq { }
    internal struct lyr { }
    internal struct lys { }
    internal struct lyt { }
    internal struct lyu { }
    internal struct lyv { }
    internal struct lza { }
    internal struct lzc { }
    internal struct lzd { }
    internal struct lzf { }
    internal struct lzg { }
    internal struct lzh { }
    internal struct lzi { }
    internal struct lzj { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lzk { }
    internal struct lzl { }
    internal struct lzm { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lzn { }
    internal struct lzo { }
    internal struct lzp { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lzq { }
    internal struct lzr { }
    internal struct lzs { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct lzt { }
    internal struct lzu { }
    internal struct lzv { }
    internal struct lzy { }
    internal struct lzz { }
    internal struct maa { }
    internal struct mab { }
    internal struct mac { }
    internal struct mae { }
    internal struct maf { }
    internal struct mah { }
    internal struct mai { }
    internal struct MainWindowRefCount { }
    internal struct MainWindowSharedPtr { }
    internal struct mak { }
    internal struct mal { }
    internal struct man { }
    internal struct mao { }
    internal struct map { }
    internal struct maw { }
    internal struct max { }
    internal struct may { }
    internal struct maz { }
    internal struct mba { }
    internal struct mbb { }
    internal struct mbc { }
    internal struct mbd { }
    internal struct mbe { }
    internal struct mbf { }
    internal struct mbg { }
    internal struct mbh { }
    internal struct mbi { }
    internal struct mbj { }
    internal struct mbq { }
    internal struct mbr { }
    internal struct mbs { }
    internal struct mbt { }
    internal struct mdn { }
    internal struct mdp { }
    internal struct mdr { }
    internal struct mdt { }
    internal struct mdv { }
    internal struct mdx { }
    internal struct MessageConversationChangeSet { }
    internal struct MessageConversationConstIterator { }
    internal struct MessageConversationEntryConstIterator { }
    internal struct MessageConversationEntryIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MessageConversationHolder { }
    internal struct MessageConversationIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MessageConversationListener { }
    internal struct MessageDeleterRefCountA { }
    internal struct MessageDeleterRefCountB { }
    internal struct MessageDeleterRefCountBaseA { }
    internal struct MessageDeleterRefCountBaseB { }
    internal struct MessageDeleterRefCountBaseC { }
    internal struct MessageDeleterRefCountC { }
    internal struct MessageItemChangeSet { }
    internal struct MessageItemConstIterator { }
    internal struct MessageItemEntryConstIterator { }
    internal struct MessageItemEntryIterator { }
    internal struct MessageItemIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MessageItemListener { }
    internal struct MessageItemPointer { }
    internal struct MessageMapA { }
    internal struct MessageMapB { }
    internal struct MessageMapC { }
    internal struct MessageMapConstIteratorA { }
    internal struct MessageMapConstIteratorB { }
    internal struct MessageMapConstIteratorC { }
    internal struct MessageMapIteratorA { }
    internal struct MessageMapIteratorB { }
    internal struct MessageMapIteratorC { }
    internal struct MessageMapNodeA { }
    internal struct MessageMapNodeB { }
    internal struct MessageMapNodeC { }
    internal struct MessageRecipientChangeSet { }
    internal struct MessageRecipientConstIterator { }
    internal struct MessageRecipientEntryConstIterator { }
    internal struct MessageRecipientEntryIterator { }
    internal struct MessageRecipientIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MessageRecipientListener { }
    internal struct MessageRecipientPointer { }
    internal struct MessageRefCountA { }
    internal struct MessageRefCountB { }
    internal struct MessageRefCountC { }
    internal struct MessageRefCountD { }
    internal struct MessageSharedPtrA { }
    internal struct MessageSharedPtrB { }
    internal struct MessageSharedPtrC { }
    internal struct MessageSharedPtrD { }
    internal struct MessageSharedPtrE { }
    internal struct MessageSharedPtrF { }
    internal struct MessageSharedPtrG { }
    internal struct meu { }
    internal struct mev { }
    internal struct mew { }
    internal struct mex { }
    internal struct mey { }
    internal struct mez { }
    internal struct mfn { }
    internal struct mfo { }
    internal struct mfp { }
    internal struct mfq { }
    internal struct mfr { }
    internal struct mfs { }
    internal struct mig { }
    internal struct mii { }
    internal struct mik { }
    internal struct mim { }
    internal struct mio { }
    internal struct miq { }
    internal struct mis { }
    internal struct miu { }
    internal struct miw { }
    internal struct miy { }
    internal struct mja { }
    internal struct mjc { }
    internal struct mje { }
    internal struct mjg { }
    internal struct mji { }
    internal struct mjk { }
    internal struct ModelRefCount { }
    internal struct ModelSharedPtrA { }
    internal struct ModelSharedPtrB { }
    internal struct ModelSharedPtrC { }
    internal struct ModelStorageConstIterator { }
    internal struct ModelStorageIterator { }
    internal struct msm { }
    internal struct msn { }
    internal struct mso { }
    internal struct msp { }
    internal struct msq { }
    internal struct msr { }
    internal struct mss { }
    internal struct mst { }
    internal struct msu { }
    internal struct msy { }
    internal struct msz { }
    internal struct mta { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct mtb { }
    internal struct mtc { }
    internal struct mtd { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct mte { }
    internal struct mtf { }
    internal struct mtg { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct mth { }
    internal struct mti { }
    internal struct mtj { }
    internal struct mtk { }
    internal struct mtm { }
    internal struct mtn { }
    internal struct mtp { }
    internal struct mtq { }
    internal struct mts { }
    internal struct mtw { }
    internal struct mtx { }
    internal struct mty { }
    internal struct mtz { }
    internal struct mua { }
    internal struct mub { }
    internal struct muc { }
    internal struct mud { }
    internal struct mue { }
    internal struct mui { }
    internal struct muj { }
    internal struct muk { }
    internal struct mvh { }
    internal struct mvj { }
    internal struct mvl { }
    internal struct mvz { }
    internal struct mwa { }
    internal struct mwb { }
    internal struct mwi { }
    internal struct mwj { }
    internal struct mwk { }
    internal struct mxq { }
    internal struct mxs { }
    internal struct mxu { }
    internal struct mxw { }
    internal struct mxy { }
    internal struct mya { }
    public struct NativeAutoUpdateDialogEventHandler { }
    public struct NativeCallableBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeConversation { }
    public struct NativeFileEventHandler { }
    internal struct NativeFirstRunImportModelStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeHelperStorage { }
    internal struct NativeInputVolumeModelStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeLicenseChangeHandler { }
    internal struct NativeLicenseFailureModelStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeLicenseKeyModelStorage { }
    internal struct NativeLicenseKeyViewModelStorage { }
    internal struct NativeLicenseViewModelStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeLicenseWindowServiceHandler { }
    internal struct NativeLoggingHelperModelStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeLoggingWindowServiceHandler { }
    internal struct NativeLoginViewModelStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeLoginWindowServiceHandler { }
    internal struct NativeMainWindowModel { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeMessageConversation { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeMessageConversationCreationEventHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeMessageConversationCreationModel { }
    internal struct NativeMessageConversationCreationModelType { }
    internal struct NativeMessageConversationModel { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeMessageItemChangeHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeMessageRecipientChangeHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeMessageRecipientSelection { }
    internal struct NativeMessageRecipientSelectionModel { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeMessagesPersistentChatRoom { }
    internal struct NativeMessagesPersistentChatRoomModel { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeModelStorageA { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeModelStorageB { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeModelStorageC { }
    internal struct NativeObject01 { }
    internal struct NativeObject04 { }
    internal struct NativeObject05 { }
    internal struct NativeObject08 { }
    internal struct NativeObject09 { }
    internal struct NativeObject10 { }
    internal struct NativeObject13 { }
    internal struct NativeObject14 { }
    internal struct NativeObject15 { }
    internal struct NativeObject16 { }
    internal struct NativeObject17 { }
    internal struct NativeObject18 { }
    internal struct NativeObject19 { }
    internal struct NativeObject20 { }
    internal struct NativeObject21 { }
    internal struct NativeObject22 { }
    internal struct NativeObject23 { }
    internal struct NativeObject24 { }
    internal struct NativeObject25 { }
    internal struct NativeObject26 { }
    internal struct NativeObject27 { }
    internal struct NativeObject28 { }
    internal struct NativeObject32 { }
    internal struct NativeObject33 { }
    internal struct NativeObject34 { }
    internal struct NativeObject35 { }
    internal struct NativeObject36 { }
    internal struct NativeObject38 { }
    internal struct NativeObject39 { }
    internal struct NativeObject40 { }
    internal struct NativeObject41 { }
    internal struct NativeObject42 { }
    internal struct NativeObject43 { }
    internal struct NativeObject51 { }
    internal struct NativeObject52 { }
    internal struct NativeObject54 { }
    internal struct NativeObject55 { }
    internal struct NativeObject56 { }
    internal struct NativeObject57 { }
    internal struct NativeObject58 { }
    internal struct NativeObject59 { }
    internal struct NativeObject60 { }
    internal struct NativeObject61 { }
    internal struct NativeObject62 { }
    internal struct NativeObject63 { }
    internal struct NativeObject64 { }
    internal struct NativeObject65 { }
    internal struct NativeObject66 { }
    internal struct NativeObject67 { }
    internal struct NativeObject68 { }
    internal struct NativeObject69 { }
    internal struct NativeObject70 { }
    internal struct NativeObject71 { }
    internal struct NativeObject72 { }
    internal struct NativeObject73 { }
    internal struct NativeObject74 { }
    public struct NativeOutlookAccountEventHandler { }
    public struct NativeOutlookAccountHandle { }
    public struct NativeOutlookAccountSectionHandle { }
    internal struct NativeOutlookAccountSectionTarget { }
    internal struct NativeOutlookAccountTarget { }
    internal struct NativeOutlookProvider { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeOutlookProviderObject { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeSettingsEventHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeSettingsObject { }
    public struct NativeSipAccountEventHandler { }
    public struct NativeSipAccountHandle { }
    public struct NativeSipAccountSectionHandle { }
    internal struct NativeSipAccountSectionTarget { }
    internal struct NativeSipAccountTarget { }
    public struct NativeSipAdvancedSectionHandle { }
    internal struct NativeSipAdvancedSectionTarget { }
    public struct NativeSipPresenceSectionHandle { }
    internal struct NativeSipPresenceSectionTarget { }
    public struct NativeSipTopologySectionHandle { }
    internal struct NativeSipTopologySectionTarget { }
    public struct NativeSipTransportSectionHandle { }
    internal struct NativeSipTransportSectionTarget { }
    public struct NativeSipVoicemailSectionHandle { }
    internal struct NativeSipVoicemailSectionTarget { }
    internal struct NativeToast { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeToastObject { }
    internal struct NativeVideoService { }
    public struct NativeVideoServiceEventHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeVideoServiceObject { }
    public struct NativeWebUrlEventHandler { }
    public struct NativeWindowServiceEventHandler { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct NativeWindowServiceEventHandler2 { }
    public struct NativeWindowServiceEventHandlerBase { }
    internal struct nbn { }
    internal struct nbp { }
    internal struct nbr { }
    internal struct nbt { }
    internal struct nbv { }
    internal struct nbx { }
    internal struct nbz { }
    internal struct ncb { }
    internal struct ncd { }
    internal struct ncf { }
    internal struct nch { }
    internal struct ncj { }
    internal struct ncp { }
    internal struct nep { }
    internal struct neq { }
    internal struct ner { }
    internal struct nes { }
    internal struct net { }
    internal struct neu { }
    internal struct nev { }
    internal struct nex { }
    internal struct ney { }
    internal struct nez { }
    internal struct nfa { }
    internal struct nfb { }
    internal struct nfg { }
    internal struct nfh { }
    internal struct nfi { }
    internal struct nfj { }
    internal struct nfk { }
    internal struct nfl { }
    internal struct nfm { }
    internal struct nfn { }
    internal struct nfo { }
    internal struct nfp { }
    internal struct nfq { }
    internal struct nfr { }
    internal struct nfs { }
    internal struct nft { }
    internal struct nfu { }
    internal struct nfv { }
    internal struct nfw { }
    internal struct nfy { }
    internal struct nfz { }
    internal struct ngb { }
    internal struct ngc { }
    internal struct nge { }
    internal struct ngf { }
    internal struct ngh { }
    internal struct ngm { }
    internal struct ngn { }
    internal struct ngo { }
    internal struct ngp { }
    internal struct ngq { }
    internal struct ngr { }
    internal struct ngs { }
    internal struct ngt { }
    internal struct ngu { }
    internal struct ngv { }
    internal struct ngw { }
    internal struct ngx { }
    internal struct nhc { }
    internal struct nhd { }
    internal struct nhe { }
    internal struct nhf { }
    internal struct nig { }
    internal struct nii { }
    internal struct nik { }
    internal struct nim { }
    internal struct njd { }
    internal struct nje { }
    internal struct njf { }
    internal struct njg { }
    internal struct njp { }
    internal struct njq { }
    internal struct njr { }
    internal struct njs { }
    internal struct nlf { }
    internal struct nlh { }
    internal struct nlj { }
    internal struct nll { }
    internal struct nln { }
    internal struct npd { }
    public struct oae { }
    internal struct oal { }
    internal struct ObjectBase { }
    public struct PresenceChangedHandle { }
    public struct PresenceSharedPtr { }
    public struct PttChannelChangeHandler { }
    internal struct PttChannelNative { }
    public struct PttChannelSharedPtr { }
    internal struct PttChannelsNative { }
    public struct PttChannelsSharedPtr { }
    internal struct PttModelNative { }
    public struct PttModelSharedPtr { }
    public struct RDPServicePtr { }
    public struct RecordingItemChangeHandler { }
    internal struct RecordingItemNative { }
    public struct RecordingItemSharedPtr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct SharedObject { }
    internal struct SharedObjectBase { }
    public struct SpaceItemChangeHandler { }
    internal struct SpaceItemNative { }
    public struct SpaceItemSharedPtr { }
    internal struct StorageBase { }
    public struct StorageSharedPtr { }
    internal struct TagBase { }
    public struct TagSharedPtr { }
    internal struct TransactionBase { }
    public struct TransactionSharedPtr { }
    /// <summary>
    /// In this stub, wstring has no fields and no size set, so a C# sizeof gives 1. The C++
    /// std::wstring stores its characters, or a pointer to them, together with its length and
    /// capacity. Code that reads a string's contents uses NativeString instead.
    /// </summary>
    internal struct wstring { }
    public struct xy { }
}
