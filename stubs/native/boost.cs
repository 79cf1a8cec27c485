// Stands in for the native half of the bridge: boost (bind lists, functions, shared counts and signals2 internals).
// Each type is opaque to managed code, which only passes pointers to it; the size is set where the bridge states it.
using System.Runtime.InteropServices;

namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ewd { }
    /// <summary>
    /// In this stub, function_base has no fields and no size set, so a C# sizeof gives 1. Boost's
    /// function_base holds a pointer to its manager functions and a buffer for the stored functor,
    /// so only pointers to this type can stand in for the real one.
    /// </summary>
    internal struct function_base { }
    internal struct gox { }
    internal struct gpd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gpv { }
    internal struct gqa { }
    internal struct gqb { }
    internal struct gqf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct jvp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct jvq { }
    internal struct kfv { }
    internal struct kfw { }
    internal struct kfx { }
    internal struct kfy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct kgd { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct kge { }
    internal struct kgj { }
    internal struct kgk { }
    internal struct kgl { }
    internal struct kgm { }
    internal struct kgt { }
    internal struct kgu { }
    internal struct kmu { }
    internal struct kmw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct kmz { }
    internal struct knc { }
    internal struct knd { }
    internal struct knh { }
    internal struct krk { }
    internal struct krl { }
    internal struct krm { }
    internal struct krn { }
    internal struct kro { }
    internal struct krp { }
    internal struct krq { }
    internal struct krr { }
    internal struct krs { }
    internal struct krt { }
    internal struct kru { }
    internal struct krv { }
    internal struct krw { }
    internal struct krx { }
    internal struct lvg { }
    internal struct lvh { }
    internal struct lvl { }
    internal struct lvm { }
    internal struct lvt { }
    internal struct lvu { }
    internal struct lvv { }
    internal struct lvw { }
    internal struct lwb { }
    internal struct lwc { }
    internal struct lwd { }
    internal struct lwe { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct lwm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct lwn { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct lxe { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct lxf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct lxg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct lxh { }
    internal struct lxs { }
    internal struct lxt { }
    internal struct lxw { }
    internal struct lxx { }
    internal struct lxy { }
    internal struct lxz { }
    internal struct lyw { }
    internal struct lyx { }
    internal struct lyy { }
    internal struct lyz { }
    internal struct mrk { }
    internal struct mrl { }
    internal struct mrm { }
    internal struct mrn { }
    internal struct mro { }
    internal struct mrp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct mrw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct mrx { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct mry { }
    internal struct msf { }
    internal struct msh { }
    internal struct msi { }
    internal struct msj { }
    internal struct msk { }
    internal struct msl { }
    internal struct msv { }
    internal struct msw { }
    internal struct msx { }
    internal struct ndf { }
    internal struct ndg { }
    internal struct ndh { }
    internal struct ndi { }
    internal struct ndj { }
    internal struct ndk { }
    internal struct ndl { }
    internal struct ndm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ndv { }
    internal struct ndw { }
    internal struct ndx { }
    internal struct ndy { }
    internal struct neh { }
    internal struct nei { }
    internal struct nej { }
    internal struct nek { }
    internal struct nel { }
    internal struct nem { }
    internal struct nen { }
    internal struct neo { }
    internal struct nfc { }
    internal struct nfd { }
    internal struct nfe { }
    internal struct nff { }
}

namespace boost._bi
{
    internal struct BindListA { }
    internal struct BindListB { }
    internal struct BindListC { }
    internal struct BindListD { }
    internal struct fbv { }
    internal struct fbx { }
    internal struct fbz { }
    internal struct fcb { }
    internal struct fcd { }
    internal struct fcf { }
    internal struct fev { }
    internal struct fpe { }
    internal struct gjz { }
    internal struct gso { }
    internal struct jym { }
    internal struct jyo { }
    internal struct kjx { }
    internal struct kjz { }
    internal struct kkg { }
    internal struct kox { }
    internal struct mif { }
    internal struct mih { }
    internal struct mij { }
    internal struct mil { }
    internal struct min { }
    internal struct mip { }
    internal struct mir { }
    internal struct mit { }
    internal struct miv { }
    internal struct mix { }
    internal struct miz { }
    internal struct mjb { }
    internal struct mjd { }
    internal struct mjf { }
    internal struct mjh { }
    internal struct mjj { }
    internal struct mxp { }
    internal struct mxr { }
    internal struct mxt { }
    internal struct mxv { }
    internal struct mxx { }
    internal struct mxz { }
    internal struct nco { }
    internal struct nle { }
    internal struct nlg { }
    internal struct nli { }
    internal struct nlk { }
    internal struct nlm { }
}

namespace boost.detail
{
    internal struct ebs { }
    internal struct ecw { }
    internal struct ewh { }
    internal struct ews { }
    internal struct gtl { }
    internal struct gtm { }
    internal struct kkv { }
    internal struct kkw { }
    internal struct kkx { }
    internal struct kky { }
    internal struct kpf { }
    internal struct kpg { }
    internal struct mlj { }
    internal struct mlk { }
    internal struct mll { }
    internal struct mlm { }
    internal struct mln { }
    internal struct mlo { }
    internal struct mlp { }
    internal struct mlq { }
    internal struct mlr { }
    internal struct mls { }
    internal struct mlt { }
    internal struct mlu { }
    internal struct myw { }
    internal struct myx { }
    internal struct myy { }
    internal struct myz { }
    internal struct mza { }
    internal struct mzb { }
}

namespace boost.signals2
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct goq { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct kft { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct kfu { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct kmt { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct lve { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct lvf { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct lvp { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct lvq { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct lvr { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct lvs { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct mrh { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct mri { }
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct mrj { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct mutex { }
}

namespace boost.signals2.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct eqo
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct erd { }
    internal struct fao { }

    internal struct gpl
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct gpx { }

    internal struct kfz
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    internal struct kga
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct kgg { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct kgi { }

    internal struct kmx
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct knb { }

    internal struct lvz
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    internal struct lwa
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    internal struct lwi
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    internal struct lwj
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    internal struct lwk
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    internal struct lwl
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct lwt { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct lwv { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct lxj { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct lxl { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct lxn { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct lxp { }

    internal struct mrq
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    internal struct mrr
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    internal struct mrs
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct invocation_state { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct msa { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct msc { }
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct mse { }
}
