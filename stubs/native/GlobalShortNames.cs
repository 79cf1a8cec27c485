// Stands in for the native half of the bridge: native services, adapters and shared pointers that
// the bridge names only by their short native names and uses through pointers.
using System.Runtime.InteropServices;

public struct a0j { }
internal struct a0m { }
internal struct a3q { }
public struct a4c { }
public struct a4p { }
public struct a7a { }
public struct a8n { }
internal struct adz { }
internal struct afk { }
internal struct afo { }
public struct afx { }
internal struct aht { }
internal struct ai3 { }
internal struct ajs { }
internal struct alj { }
internal struct alu { }
internal struct am8 { }
public struct ap4 { }
internal struct ap6 { }
public struct aq3 { }
public struct asm { }
internal struct av0 { }
public struct axo { }
public struct axt { }
internal struct axz { }
public struct b29 { }
public struct b3s { }
internal struct b8i { }
public struct bba { }
internal struct beb { }
public struct bg8 { }
public struct bh8 { }
public struct big { }
public struct bje { }
public struct bk8 { }
internal struct blq { }
internal struct bn1 { }
internal struct bpv { }
internal struct btz
{
    internal struct a { }
}
public struct buq { }
public struct bur { }
public struct bus { }
internal struct bvi { }
internal struct bxs { }
public struct bzz { }
internal struct c0e { }
public struct c3i { }
public struct c5j { }
public struct c9s { }
public struct c9w { }
internal struct cb1 { }
public struct cbj { }
public struct cbv { }
public struct cbw { }
public struct cbx { }
public struct cby { }
public struct cbz { }
public struct cca { }
public struct ce4 { }
internal struct cev { }
public struct cfc { }
public struct cg3 { }
public struct cgj { }
public struct chj { }
public struct cjx { }
internal struct ckb { }
public struct cl { }
internal struct cmp { }
public struct cn7 { }
internal struct crg { }
internal struct crh { }
internal struct cri { }
internal struct crj { }
internal struct crk { }
internal struct crl { }
internal struct crm { }
internal struct crn { }
internal struct cro { }
internal struct crp { }
internal struct crq { }
internal struct crr { }
internal struct crs { }
internal struct csb { }
internal struct css { }
public struct cu2 { }
internal struct cve { }
public struct cwa { }
public struct cz6 { }
internal struct cza { }
internal struct d3o { }
public struct d6c { }
internal struct de5 { }
public struct del { }
public struct dfn { }
public struct djf { }
internal struct dji { }
public struct doe { }
internal struct dot { }
public struct dps { }
internal struct dqm
{
    internal enum a { }
    internal enum b { }
    internal enum c { }
    internal enum f { }
    internal enum g { a }
}
internal struct dsd { }
public struct dyu { }
internal struct e0 { }
public struct e1p { }
internal struct e1y { }
internal struct e2y { }
internal struct e4b { }
public struct e4r { }
internal struct e52 { }
public struct e6j { }
public struct e8 { }
internal struct eet { }
internal struct em0 { }
internal struct epa { }
public struct epn { }
internal struct eqo { }
public struct ewy { }
public struct ex1 { }
public struct fay { }
public struct fcm { }
public struct fe5 { }
public struct fg1 { }
internal struct fga { }
internal struct gio { }
public struct glq { }
public struct glr { }
internal struct h8 { }
internal struct hft { }
internal struct hfw { }
public struct hj { }
internal struct hn { }
public struct @is { }
internal struct jl { }
internal struct krr { }
internal struct krs { }
internal struct krt { }
internal struct kru { }
internal struct krv { }
internal struct krw { }
internal struct krx { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ksm { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ksn { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kso { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ksp { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ksq { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ksr { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kss { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kth { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kti { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktj { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktk { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktl { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktm { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktn { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kto { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktp { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktq { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktr { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kts { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktt { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ktu { }
internal struct ktv { }
internal struct ktw { }
internal struct ktx { }
internal struct kty { }
internal struct ktz { }
internal struct kua { }
internal struct kub { }
internal struct kuc { }
internal struct kud { }
internal struct kue { }
internal struct kuf { }
internal struct kug { }
internal struct kuh { }
internal struct kui { }
internal struct kuj { }
internal struct kuk { }
internal struct kul { }
internal struct kum { }
internal struct kun { }
internal struct kuo { }
internal struct kup { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kuq { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kur { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kus { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kut { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kuu { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kuv { }
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct kuw { }
internal struct kux { }
internal struct kuy { }
internal struct kuz { }
internal struct kva { }
internal struct kvb { }
internal struct kvc { }
internal struct kvd { }
internal struct kve { }
internal struct kvf { }
internal struct kvg { }
internal struct kvh { }
internal struct kvi { }
internal struct kvj { }
internal struct kvk { }
internal struct kvl { }
internal struct kvm { }
internal struct kvn { }
internal struct kvo { }
internal struct kvp { }
internal struct kvq { }
internal struct kvr { }
internal struct kvs { }
internal struct kvt { }
internal struct kvu { }
internal struct kvv { }
internal struct kvw { }
internal struct kvx { }
internal struct kvy { }
internal struct kvz { }
internal struct kwb { }
internal struct kwc { }
internal struct kwe { }
internal struct kwf { }
internal struct kwh { }
internal struct kwi { }
internal struct kwk { }
internal struct kwl { }
internal struct kwn { }
internal struct kwo { }
internal struct kwq { }
internal struct kwr { }
internal struct kwt { }
internal struct kxb { }
internal struct kxc { }
internal struct kxd { }
internal struct kxe { }
internal struct kxf { }
internal struct kxg { }
internal struct kxh { }
internal struct kxi { }
internal struct kxj { }
internal struct kxk { }
internal struct kxl { }
internal struct kxm { }
internal struct kxn { }
internal struct kxo { }
internal struct kxp { }
internal struct kxq { }
internal struct kxr { }
internal struct kxs { }
internal struct kxt { }
internal struct kxu { }
internal struct kxv { }
internal struct kyd { }
internal struct kye { }
internal struct kyf { }
internal struct kyg { }
internal struct kyh { }
internal struct kyi { }
internal struct kyj { }
internal struct las { }
internal struct lau { }
internal struct law { }
internal struct lay { }
internal struct lba { }
internal struct lbc { }
internal struct lbe { }
internal struct lce { }
internal struct lcf { }
internal struct lcg { }
internal struct lch { }
internal struct lci { }
internal struct lcj { }
internal struct lck { }
internal struct lcz { }
internal struct lda { }
internal struct ldb { }
internal struct ldc { }
internal struct ldd { }
internal struct lde { }
internal struct ldf { }
internal struct lgj { }
internal struct lgk { }
internal struct lgl { }
internal struct lgm { }
internal struct lgn { }
internal struct lgo { }
internal struct lgp { }
internal struct lgq { }
internal struct lgr { }
internal struct lgs { }
internal struct lgt { }
internal struct lgu { }
internal struct lgv { }
internal struct lgw { }
internal struct lgx { }
internal struct lgy { }
internal struct lgz { }
internal struct lha { }
internal struct lhb { }
internal struct lhc { }
internal struct lhd { }
internal struct lhe { }
internal struct lhf { }
internal struct lhg { }
internal struct lhh { }
internal struct lhi { }
internal struct lhj { }
internal struct lhk { }
internal struct lhl { }
internal struct lhm { }
internal struct lhn { }
internal struct lho { }
internal struct lhp { }
internal struct lhq { }
internal struct lhr { }
internal struct lht { }
internal struct lhu { }
internal struct lhv { }
internal struct lhw { }
internal struct lhx { }
internal struct lhy { }
internal struct lhz { }
internal struct lia { }
internal struct lib { }
internal struct lic { }
internal struct lid { }
internal struct lie { }
internal struct lif { }
public struct lts { }
internal struct mu { }
internal struct my { }
public struct nm { }
internal struct nul { }
internal struct num { }
internal struct nun { }
public struct ot { }
public struct pw { }
public struct r2 { }
public struct rw { }
public struct u8 { }
internal struct un { }
internal struct ur { }
internal struct ux { }
public struct vy { }
internal struct xo { }
internal struct yg { }
