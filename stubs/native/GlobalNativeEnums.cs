// Stands in for the native half of the bridge: the native enums that the bridge casts to and from
// its own enums, and the C++/CLI placement-new tag types (X.__clr_placement_new_t) that the
// placement new and delete overloads take.

internal enum cay { }
internal enum ChildWindowTypeT { }
internal enum QueryStatusT { }
internal enum Status { }
internal struct byw { internal enum d { } }
internal struct boq { internal enum a { } internal enum b { } }
internal struct s3 { internal enum a { } }
internal struct c7r { internal enum a { } }
internal struct azi { internal enum a { } }
internal struct SurIMChatState { internal enum ChatState { RemoteComposing, RemoteActive } }
internal struct SurFileTransferRequest { internal enum State { } }

internal struct CallTypeUnit { internal struct __clr_placement_new_t { } }
internal struct FinalUnit { internal struct __clr_placement_new_t { } }
internal struct LicenseKeyUnit { internal struct __clr_placement_new_t { } }
internal struct LicenseUnit { internal struct __clr_placement_new_t { } }
internal struct LoggingUnit { internal struct __clr_placement_new_t { } }
internal struct LoginUnit { internal struct __clr_placement_new_t { } }
internal struct MainWindowUnit { internal struct __clr_placement_new_t { } }
internal struct MessageConversationUnit { internal struct __clr_placement_new_t { } }
internal struct MessagesUnit { internal struct __clr_placement_new_t { } }
internal struct MessagingHelperUnit { internal struct __clr_placement_new_t { } }
internal struct SharedUnitA { internal struct __clr_placement_new_t { } }
internal struct SharedUnitB { internal struct __clr_placement_new_t { } }
internal struct SharedUnitC { internal struct __clr_placement_new_t { } }
internal struct SharedUnitD { internal struct __clr_placement_new_t { } }
internal struct SharedUnitE { internal struct __clr_placement_new_t { } }
internal struct StringUnitA { internal struct __clr_placement_new_t { } }
internal struct StringUnitB { internal struct __clr_placement_new_t { } }
internal struct ab { internal struct __clr_placement_new_t { } }
internal struct al { internal struct __clr_placement_new_t { } }
internal struct az { internal struct __clr_placement_new_t { } }
internal struct ba { internal struct __clr_placement_new_t { } }
internal struct bc { internal struct __clr_placement_new_t { } }
internal struct bd { internal struct __clr_placement_new_t { } }
internal struct bf { internal struct __clr_placement_new_t { } }
internal struct bo { internal struct __clr_placement_new_t { } }
internal struct bp { internal struct __clr_placement_new_t { } }
internal struct bq { internal struct __clr_placement_new_t { } }
internal struct bs { internal struct __clr_placement_new_t { } }
internal struct bu { internal struct __clr_placement_new_t { } }
internal struct bw { internal struct __clr_placement_new_t { } }
internal struct cf { internal struct __clr_placement_new_t { } }
internal struct cg { internal struct __clr_placement_new_t { } }
internal struct cv { internal struct __clr_placement_new_t { } }
internal struct cx { internal struct __clr_placement_new_t { } }
internal struct db { internal struct __clr_placement_new_t { } }
internal struct de { internal struct __clr_placement_new_t { } }
internal struct dh { internal struct __clr_placement_new_t { } }
internal struct dp { internal struct __clr_placement_new_t { } }
internal struct dr { internal struct __clr_placement_new_t { } }
internal struct dt { internal struct __clr_placement_new_t { } }
internal struct dw { internal struct __clr_placement_new_t { } }
internal struct dx { internal struct __clr_placement_new_t { } }
internal struct dz { internal struct __clr_placement_new_t { } }
internal struct ef { internal struct __clr_placement_new_t { } }
internal struct em { internal struct __clr_placement_new_t { } }
internal struct ev { internal struct __clr_placement_new_t { } }
internal struct fa { internal struct __clr_placement_new_t { } }
internal struct fb { internal struct __clr_placement_new_t { } }
internal struct ff { internal struct __clr_placement_new_t { } }
internal struct fh { internal struct __clr_placement_new_t { } }
internal struct fj { internal struct __clr_placement_new_t { } }
internal struct fk { internal struct __clr_placement_new_t { } }
internal struct fo { internal struct __clr_placement_new_t { } }
internal struct fs { internal struct __clr_placement_new_t { } }
internal struct fu { internal struct __clr_placement_new_t { } }
internal struct fv { internal struct __clr_placement_new_t { } }
internal struct fw { internal struct __clr_placement_new_t { } }
internal struct ge { internal struct __clr_placement_new_t { } }
internal struct gr { internal struct __clr_placement_new_t { } }
internal struct gs { internal struct __clr_placement_new_t { } }
internal struct gy { internal struct __clr_placement_new_t { } }
internal struct gz { internal struct __clr_placement_new_t { } }
internal struct hh { internal struct __clr_placement_new_t { } }
internal struct o { internal struct __clr_placement_new_t { } }
internal struct x { internal struct __clr_placement_new_t { } }
