namespace TalviNix.UI {
    internal partial class ProjectResources {
        
        internal static string BRB0426 {
            get {
                return ResourceManager.GetString("BRB0426", resourceCulture);
            }
        }
        
        internal static string BRB0429 {
            get {
                return ResourceManager.GetString("BRB0429", resourceCulture);
            }
        }
        
        internal static string BRB0430 {
            get {
                return ResourceManager.GetString("BRB0430", resourceCulture);
            }
        }
        
        internal static string BRB0431 {
            get {
                return ResourceManager.GetString("BRB0431", resourceCulture);
            }
        }
        
        internal static string BRB0432 {
            get {
                return ResourceManager.GetString("BRB0432", resourceCulture);
            }
        }
        
        internal static string BRB0433 {
            get {
                return ResourceManager.GetString("BRB0433", resourceCulture);
            }
        }
        
        internal static string BRB0434 {
            get {
                return ResourceManager.GetString("BRB0434", resourceCulture);
            }
        }
        
        internal static string BRB0439 {
            get {
                return ResourceManager.GetString("BRB0439", resourceCulture);
            }
        }
        
        internal static string BRB0440 {
            get {
                return ResourceManager.GetString("BRB0440", resourceCulture);
            }
        }
        
        internal static string BRB0442 {
            get {
                return ResourceManager.GetString("BRB0442", resourceCulture);
            }
        }
        
        internal static string BRB0444 {
            get {
                return ResourceManager.GetString("BRB0444", resourceCulture);
            }
        }
        
        internal static string BRB0446 {
            get {
                return ResourceManager.GetString("BRB0446", resourceCulture);
            }
        }
        
        internal static string BRB0448 {
            get {
                return ResourceManager.GetString("BRB0448", resourceCulture);
            }
        }
        
        internal static string BRB0449 {
            get {
                return ResourceManager.GetString("BRB0449", resourceCulture);
            }
        }
        
        internal static string BRB0450 {
            get {
                return ResourceManager.GetString("BRB0450", resourceCulture);
            }
        }
        
        internal static string BRB0451 {
            get {
                return ResourceManager.GetString("BRB0451", resourceCulture);
            }
        }
        
        internal static string BRB0452 {
            get {
                return ResourceManager.GetString("BRB0452", resourceCulture);
            }
        }
        
        internal static string BRB0453 {
            get {
                return ResourceManager.GetString("BRB0453", resourceCulture);
            }
        }
        
        internal static string BRB0454 {
            get {
                return ResourceManager.GetString("BRB0454", resourceCulture);
            }
        }
        
        internal static string BRB0455 {
            get {
                return ResourceManager.GetString("BRB0455", resourceCulture);
            }
        }
        
        internal static string BRB0456 {
            get {
                return ResourceManager.GetString("BRB0456", resourceCulture);
            }
        }
        
        internal static string BRB0457 {
            get {
                return ResourceManager.GetString("BRB0457", resourceCulture);
            }
        }
        
        internal static string BRB0458 {
            get {
                return ResourceManager.GetString("BRB0458", resourceCulture);
            }
        }
        
        internal static string BRB0459 {
            get {
                return ResourceManager.GetString("BRB0459", resourceCulture);
            }
        }
        
        internal static string BRB0460 {
            get {
                return ResourceManager.GetString("BRB0460", resourceCulture);
            }
        }
        
        internal static string BRB0469 {
            get {
                return ResourceManager.GetString("BRB0469", resourceCulture);
            }
        }
        
        internal static string BRB0470 {
            get {
                return ResourceManager.GetString("BRB0470", resourceCulture);
            }
        }
        
        internal static string BRB0472 {
            get {
                return ResourceManager.GetString("BRB0472", resourceCulture);
            }
        }
        
        internal static string BRB0473 {
            get {
                return ResourceManager.GetString("BRB0473", resourceCulture);
            }
        }
        
        internal static string BRB0481 {
            get {
                return ResourceManager.GetString("BRB0481", resourceCulture);
            }
        }
        
        internal static string BRB0482 {
            get {
                return ResourceManager.GetString("BRB0482", resourceCulture);
            }
        }
        
        internal static string BRB0483 {
            get {
                return ResourceManager.GetString("BRB0483", resourceCulture);
            }
        }
        
        internal static string BRB0484 {
            get {
                return ResourceManager.GetString("BRB0484", resourceCulture);
            }
        }
        
        internal static string BRB0485 {
            get {
                return ResourceManager.GetString("BRB0485", resourceCulture);
            }
        }
        
        internal static string BRB0486 {
            get {
                return ResourceManager.GetString("BRB0486", resourceCulture);
            }
        }
        
        internal static string BRB0487 {
            get {
                return ResourceManager.GetString("BRB0487", resourceCulture);
            }
        }
        
        internal static string BRB0488 {
            get {
                return ResourceManager.GetString("BRB0488", resourceCulture);
            }
        }
        
        internal static string BRB0489 {
            get {
                return ResourceManager.GetString("BRB0489", resourceCulture);
            }
        }
        
        internal static string BRB0490 {
            get {
                return ResourceManager.GetString("BRB0490", resourceCulture);
            }
        }
        
        internal static string BRB0491 {
            get {
                return ResourceManager.GetString("BRB0491", resourceCulture);
            }
        }
        
        internal static string BRB0492 {
            get {
                return ResourceManager.GetString("BRB0492", resourceCulture);
            }
        }
        
        internal static string BRB0493 {
            get {
                return ResourceManager.GetString("BRB0493", resourceCulture);
            }
        }
        
        internal static string BRB0497 {
            get {
                return ResourceManager.GetString("BRB0497", resourceCulture);
            }
        }
        
        internal static string BRB0501 {
            get {
                return ResourceManager.GetString("BRB0501", resourceCulture);
            }
        }
        
        internal static string BRB0502 {
            get {
                return ResourceManager.GetString("BRB0502", resourceCulture);
            }
        }
        
        internal static string BRB0503 {
            get {
                return ResourceManager.GetString("BRB0503", resourceCulture);
            }
        }
        
        internal static string BRB0504 {
            get {
                return ResourceManager.GetString("BRB0504", resourceCulture);
            }
        }
        
        internal static string BRB0506 {
            get {
                return ResourceManager.GetString("BRB0506", resourceCulture);
            }
        }
        
        internal static string BRB0507 {
            get {
                return ResourceManager.GetString("BRB0507", resourceCulture);
            }
        }
        
        internal static string BRB0508 {
            get {
                return ResourceManager.GetString("BRB0508", resourceCulture);
            }
        }
        
        internal static string BRB0511 {
            get {
                return ResourceManager.GetString("BRB0511", resourceCulture);
            }
        }
        
        internal static string BRB0512 {
            get {
                return ResourceManager.GetString("BRB0512", resourceCulture);
            }
        }
        
        internal static string BRB0513 {
            get {
                return ResourceManager.GetString("BRB0513", resourceCulture);
            }
        }
        
        internal static string BRB0517 {
            get {
                return ResourceManager.GetString("BRB0517", resourceCulture);
            }
        }
        
        internal static string BRB0518 {
            get {
                return ResourceManager.GetString("BRB0518", resourceCulture);
            }
        }
        
        internal static string BRB0519 {
            get {
                return ResourceManager.GetString("BRB0519", resourceCulture);
            }
        }
        
        internal static string BRB0520 {
            get {
                return ResourceManager.GetString("BRB0520", resourceCulture);
            }
        }
        
        internal static string BRB0521 {
            get {
                return ResourceManager.GetString("BRB0521", resourceCulture);
            }
        }
        
        internal static string BRB0522 {
            get {
                return ResourceManager.GetString("BRB0522", resourceCulture);
            }
        }
        
        internal static string BRB0523 {
            get {
                return ResourceManager.GetString("BRB0523", resourceCulture);
            }
        }
        
        internal static string BRB0524 {
            get {
                return ResourceManager.GetString("BRB0524", resourceCulture);
            }
        }
        
        internal static string BRB0525 {
            get {
                return ResourceManager.GetString("BRB0525", resourceCulture);
            }
        }
        
        internal static string BRB0546 {
            get {
                return ResourceManager.GetString("BRB0546", resourceCulture);
            }
        }
        
        internal static string BRB0562 {
            get {
                return ResourceManager.GetString("BRB0562", resourceCulture);
            }
        }
        
        internal static string BRB0566 {
            get {
                return ResourceManager.GetString("BRB0566", resourceCulture);
            }
        }
        
        internal static string BRB0567 {
            get {
                return ResourceManager.GetString("BRB0567", resourceCulture);
            }
        }
        
        internal static string BRB0568 {
            get {
                return ResourceManager.GetString("BRB0568", resourceCulture);
            }
        }
        
        internal static string BRB0569 {
            get {
                return ResourceManager.GetString("BRB0569", resourceCulture);
            }
        }
        
        internal static string BRB0570 {
            get {
                return ResourceManager.GetString("BRB0570", resourceCulture);
            }
        }
        
        internal static string BRB0572 {
            get {
                return ResourceManager.GetString("BRB0572", resourceCulture);
            }
        }
        
        internal static string BRB0573 {
            get {
                return ResourceManager.GetString("BRB0573", resourceCulture);
            }
        }
        
        internal static string BRB0574 {
            get {
                return ResourceManager.GetString("BRB0574", resourceCulture);
            }
        }
        
        internal static string BRB0575 {
            get {
                return ResourceManager.GetString("BRB0575", resourceCulture);
            }
        }
        
        internal static string BRB0576 {
            get {
                return ResourceManager.GetString("BRB0576", resourceCulture);
            }
        }
        
        internal static string BRB0577 {
            get {
                return ResourceManager.GetString("BRB0577", resourceCulture);
            }
        }
        
        internal static string BRB0579 {
            get {
                return ResourceManager.GetString("BRB0579", resourceCulture);
            }
        }
        
        internal static string BRB0583 {
            get {
                return ResourceManager.GetString("BRB0583", resourceCulture);
            }
        }
        
        internal static string BRB0585 {
            get {
                return ResourceManager.GetString("BRB0585", resourceCulture);
            }
        }
        
        internal static string BRB0586 {
            get {
                return ResourceManager.GetString("BRB0586", resourceCulture);
            }
        }
        
        internal static string BRB0605 {
            get {
                return ResourceManager.GetString("BRB0605", resourceCulture);
            }
        }
        
        internal static string BRB0612 {
            get {
                return ResourceManager.GetString("BRB0612", resourceCulture);
            }
        }
        
        internal static string BRB0616 {
            get {
                return ResourceManager.GetString("BRB0616", resourceCulture);
            }
        }
        
        internal static string BRB0617 {
            get {
                return ResourceManager.GetString("BRB0617", resourceCulture);
            }
        }
        
        internal static string BRB0618 {
            get {
                return ResourceManager.GetString("BRB0618", resourceCulture);
            }
        }
        
        internal static string BRB0619 {
            get {
                return ResourceManager.GetString("BRB0619", resourceCulture);
            }
        }
        
        internal static string BRB0620 {
            get {
                return ResourceManager.GetString("BRB0620", resourceCulture);
            }
        }
        
        internal static string BRB0621 {
            get {
                return ResourceManager.GetString("BRB0621", resourceCulture);
            }
        }
        
        internal static string BRB0622 {
            get {
                return ResourceManager.GetString("BRB0622", resourceCulture);
            }
        }
        
        internal static string BRB0623 {
            get {
                return ResourceManager.GetString("BRB0623", resourceCulture);
            }
        }
        
        internal static string BRB0624 {
            get {
                return ResourceManager.GetString("BRB0624", resourceCulture);
            }
        }
        
        internal static string BRB0625 {
            get {
                return ResourceManager.GetString("BRB0625", resourceCulture);
            }
        }
        
        internal static string BRB0626 {
            get {
                return ResourceManager.GetString("BRB0626", resourceCulture);
            }
        }
        
        internal static string BRB0627 {
            get {
                return ResourceManager.GetString("BRB0627", resourceCulture);
            }
        }
        
        internal static string BRB0628 {
            get {
                return ResourceManager.GetString("BRB0628", resourceCulture);
            }
        }
        
        internal static string BRB0630 {
            get {
                return ResourceManager.GetString("BRB0630", resourceCulture);
            }
        }
        
        internal static string BRB0631 {
            get {
                return ResourceManager.GetString("BRB0631", resourceCulture);
            }
        }
        
        internal static string BRB0632 {
            get {
                return ResourceManager.GetString("BRB0632", resourceCulture);
            }
        }
        
        internal static string BRB0633 {
            get {
                return ResourceManager.GetString("BRB0633", resourceCulture);
            }
        }
        
        internal static string BRB0634 {
            get {
                return ResourceManager.GetString("BRB0634", resourceCulture);
            }
        }
        
        internal static string BRB0644 {
            get {
                return ResourceManager.GetString("BRB0644", resourceCulture);
            }
        }
        
        internal static string BRB0647 {
            get {
                return ResourceManager.GetString("BRB0647", resourceCulture);
            }
        }
        
        internal static string BRB0648 {
            get {
                return ResourceManager.GetString("BRB0648", resourceCulture);
            }
        }
        
        internal static string BRB0649 {
            get {
                return ResourceManager.GetString("BRB0649", resourceCulture);
            }
        }
        
        internal static string BRB0650 {
            get {
                return ResourceManager.GetString("BRB0650", resourceCulture);
            }
        }
        
        internal static string BRB0652 {
            get {
                return ResourceManager.GetString("BRB0652", resourceCulture);
            }
        }
        
        internal static string BRB0653 {
            get {
                return ResourceManager.GetString("BRB0653", resourceCulture);
            }
        }
        
        internal static string BRB0654 {
            get {
                return ResourceManager.GetString("BRB0654", resourceCulture);
            }
        }
        
        internal static string BRB0655 {
            get {
                return ResourceManager.GetString("BRB0655", resourceCulture);
            }
        }
        
        internal static string BRB0656 {
            get {
                return ResourceManager.GetString("BRB0656", resourceCulture);
            }
        }
        
        internal static string BRB0657 {
            get {
                return ResourceManager.GetString("BRB0657", resourceCulture);
            }
        }
        
        internal static string BRB0658 {
            get {
                return ResourceManager.GetString("BRB0658", resourceCulture);
            }
        }
        
        internal static string BRB0662 {
            get {
                return ResourceManager.GetString("BRB0662", resourceCulture);
            }
        }
        
        internal static string BRB0663 {
            get {
                return ResourceManager.GetString("BRB0663", resourceCulture);
            }
        }
        
        internal static string TRA0028 {
            get {
                return ResourceManager.GetString("TRA0028", resourceCulture);
            }
        }
        
        internal static string TRA0029 {
            get {
                return ResourceManager.GetString("TRA0029", resourceCulture);
            }
        }
        
        internal static string TRA002U {
            get {
                return ResourceManager.GetString("TRA002U", resourceCulture);
            }
        }
        
        internal static string TRA002U1 {
            get {
                return ResourceManager.GetString("TRA002U1", resourceCulture);
            }
        }
        
        internal static string TRA0030 {
            get {
                return ResourceManager.GetString("TRA0030", resourceCulture);
            }
        }
        
        internal static string TRA0031 {
            get {
                return ResourceManager.GetString("TRA0031", resourceCulture);
            }
        }
        
        internal static string TRA0032 {
            get {
                return ResourceManager.GetString("TRA0032", resourceCulture);
            }
        }
        
        internal static string TRA0034 {
            get {
                return ResourceManager.GetString("TRA0034", resourceCulture);
            }
        }
        
        internal static string TRA0035 {
            get {
                return ResourceManager.GetString("TRA0035", resourceCulture);
            }
        }
        
        internal static string TRA0036 {
            get {
                return ResourceManager.GetString("TRA0036", resourceCulture);
            }
        }
        
        internal static string TRA0037 {
            get {
                return ResourceManager.GetString("TRA0037", resourceCulture);
            }
        }
        
        internal static string TRA0038 {
            get {
                return ResourceManager.GetString("TRA0038", resourceCulture);
            }
        }
        
        internal static string TRA0039 {
            get {
                return ResourceManager.GetString("TRA0039", resourceCulture);
            }
        }
        
        internal static string TRA0040 {
            get {
                return ResourceManager.GetString("TRA0040", resourceCulture);
            }
        }
        
        internal static string TRA0041 {
            get {
                return ResourceManager.GetString("TRA0041", resourceCulture);
            }
        }
        
        internal static string TRA0044 {
            get {
                return ResourceManager.GetString("TRA0044", resourceCulture);
            }
        }
        
        internal static string TRA0046 {
            get {
                return ResourceManager.GetString("TRA0046", resourceCulture);
            }
        }
        
        internal static string TRA0055 {
            get {
                return ResourceManager.GetString("TRA0055", resourceCulture);
            }
        }
        
        internal static string TRA0056 {
            get {
                return ResourceManager.GetString("TRA0056", resourceCulture);
            }
        }
        
        internal static string TRA0057 {
            get {
                return ResourceManager.GetString("TRA0057", resourceCulture);
            }
        }
        
        internal static string TRA0058 {
            get {
                return ResourceManager.GetString("TRA0058", resourceCulture);
            }
        }
        
        internal static string TRA0059 {
            get {
                return ResourceManager.GetString("TRA0059", resourceCulture);
            }
        }
        
        internal static string TRA0060 {
            get {
                return ResourceManager.GetString("TRA0060", resourceCulture);
            }
        }
        
        internal static string TRA0064 {
            get {
                return ResourceManager.GetString("TRA0064", resourceCulture);
            }
        }
        
        internal static string TRA0065 {
            get {
                return ResourceManager.GetString("TRA0065", resourceCulture);
            }
        }
        
        internal static string TRA0066 {
            get {
                return ResourceManager.GetString("TRA0066", resourceCulture);
            }
        }
        
        internal static string TRA0067 {
            get {
                return ResourceManager.GetString("TRA0067", resourceCulture);
            }
        }
        
        internal static string TRA0068 {
            get {
                return ResourceManager.GetString("TRA0068", resourceCulture);
            }
        }
        
        internal static string TRA0069 {
            get {
                return ResourceManager.GetString("TRA0069", resourceCulture);
            }
        }
        
        internal static string TRA0070 {
            get {
                return ResourceManager.GetString("TRA0070", resourceCulture);
            }
        }
        
        internal static string TRA0071 {
            get {
                return ResourceManager.GetString("TRA0071", resourceCulture);
            }
        }
        
        internal static string TRA0072 {
            get {
                return ResourceManager.GetString("TRA0072", resourceCulture);
            }
        }
        
        internal static string TRA0073 {
            get {
                return ResourceManager.GetString("TRA0073", resourceCulture);
            }
        }
        
        internal static string TRA0078 {
            get {
                return ResourceManager.GetString("TRA0078", resourceCulture);
            }
        }
        
        internal static string TRA0079 {
            get {
                return ResourceManager.GetString("TRA0079", resourceCulture);
            }
        }
        
        internal static string TRA0080 {
            get {
                return ResourceManager.GetString("TRA0080", resourceCulture);
            }
        }
        
        internal static string TRA0081 {
            get {
                return ResourceManager.GetString("TRA0081", resourceCulture);
            }
        }
        
        internal static string TRA0082 {
            get {
                return ResourceManager.GetString("TRA0082", resourceCulture);
            }
        }
        
        internal static string TRA0083 {
            get {
                return ResourceManager.GetString("TRA0083", resourceCulture);
            }
        }
        
        internal static string TRA0084 {
            get {
                return ResourceManager.GetString("TRA0084", resourceCulture);
            }
        }
        
        internal static string TRA0085 {
            get {
                return ResourceManager.GetString("TRA0085", resourceCulture);
            }
        }
        
        internal static string TRA0089 {
            get {
                return ResourceManager.GetString("TRA0089", resourceCulture);
            }
        }
        
        internal static string TRA0090 {
            get {
                return ResourceManager.GetString("TRA0090", resourceCulture);
            }
        }
        
        internal static string TRA0094 {
            get {
                return ResourceManager.GetString("TRA0094", resourceCulture);
            }
        }
        
        internal static string TRA0102 {
            get {
                return ResourceManager.GetString("TRA0102", resourceCulture);
            }
        }
        
        internal static string TRA0103 {
            get {
                return ResourceManager.GetString("TRA0103", resourceCulture);
            }
        }
        
        internal static string TRA0108 {
            get {
                return ResourceManager.GetString("TRA0108", resourceCulture);
            }
        }
        
        internal static string TRA0123 {
            get {
                return ResourceManager.GetString("TRA0123", resourceCulture);
            }
        }
        
        internal static string TRA0125 {
            get {
                return ResourceManager.GetString("TRA0125", resourceCulture);
            }
        }
        
        internal static string TRA0129 {
            get {
                return ResourceManager.GetString("TRA0129", resourceCulture);
            }
        }
        
        internal static string TRA0130 {
            get {
                return ResourceManager.GetString("TRA0130", resourceCulture);
            }
        }
        
        internal static string TRA0131 {
            get {
                return ResourceManager.GetString("TRA0131", resourceCulture);
            }
        }
        
        internal static string TRA0132 {
            get {
                return ResourceManager.GetString("TRA0132", resourceCulture);
            }
        }
        
        internal static string TRA0133 {
            get {
                return ResourceManager.GetString("TRA0133", resourceCulture);
            }
        }
        
        internal static string TRA0134 {
            get {
                return ResourceManager.GetString("TRA0134", resourceCulture);
            }
        }
        
        internal static string TRA0135 {
            get {
                return ResourceManager.GetString("TRA0135", resourceCulture);
            }
        }
        
        internal static string TRA0136 {
            get {
                return ResourceManager.GetString("TRA0136", resourceCulture);
            }
        }
        
        internal static string TRA0137 {
            get {
                return ResourceManager.GetString("TRA0137", resourceCulture);
            }
        }
        
        internal static string TRA0138 {
            get {
                return ResourceManager.GetString("TRA0138", resourceCulture);
            }
        }
        
        internal static string TRA0139 {
            get {
                return ResourceManager.GetString("TRA0139", resourceCulture);
            }
        }
        
        internal static string TRA0140 {
            get {
                return ResourceManager.GetString("TRA0140", resourceCulture);
            }
        }
        
        internal static string TRA0141 {
            get {
                return ResourceManager.GetString("TRA0141", resourceCulture);
            }
        }
        
        internal static string TRA0142 {
            get {
                return ResourceManager.GetString("TRA0142", resourceCulture);
            }
        }
        
        internal static string TRA0143 {
            get {
                return ResourceManager.GetString("TRA0143", resourceCulture);
            }
        }
        
        internal static string TRA0144 {
            get {
                return ResourceManager.GetString("TRA0144", resourceCulture);
            }
        }
        
        internal static string TRA015011 {
            get {
                return ResourceManager.GetString("TRA015011", resourceCulture);
            }
        }
        
        internal static string TRA0150110 {
            get {
                return ResourceManager.GetString("TRA0150110", resourceCulture);
            }
        }
        
        internal static string TRA0150111 {
            get {
                return ResourceManager.GetString("TRA0150111", resourceCulture);
            }
        }
        
        internal static string TRA0150112 {
            get {
                return ResourceManager.GetString("TRA0150112", resourceCulture);
            }
        }
        
        internal static string TRA0150113 {
            get {
                return ResourceManager.GetString("TRA0150113", resourceCulture);
            }
        }
        
        internal static string TRA0150114 {
            get {
                return ResourceManager.GetString("TRA0150114", resourceCulture);
            }
        }
        
        internal static string TRA0150115 {
            get {
                return ResourceManager.GetString("TRA0150115", resourceCulture);
            }
        }
        
        internal static string TRA0150117 {
            get {
                return ResourceManager.GetString("TRA0150117", resourceCulture);
            }
        }
        
        internal static string TRA0150118 {
            get {
                return ResourceManager.GetString("TRA0150118", resourceCulture);
            }
        }
        
        internal static string TRA015012 {
            get {
                return ResourceManager.GetString("TRA015012", resourceCulture);
            }
        }
        
        internal static string TRA0150122102 {
            get {
                return ResourceManager.GetString("TRA0150122102", resourceCulture);
            }
        }
        
        internal static string TRA0150122103 {
            get {
                return ResourceManager.GetString("TRA0150122103", resourceCulture);
            }
        }
        
        internal static string TRA0150122104 {
            get {
                return ResourceManager.GetString("TRA0150122104", resourceCulture);
            }
        }
        
        internal static string TRA0150122105 {
            get {
                return ResourceManager.GetString("TRA0150122105", resourceCulture);
            }
        }
        
        internal static string TRA0150122106 {
            get {
                return ResourceManager.GetString("TRA0150122106", resourceCulture);
            }
        }
        
        internal static string TRA0150122107 {
            get {
                return ResourceManager.GetString("TRA0150122107", resourceCulture);
            }
        }
        
        internal static string TRA0150122108 {
            get {
                return ResourceManager.GetString("TRA0150122108", resourceCulture);
            }
        }
        
        internal static string TRA0150122109 {
            get {
                return ResourceManager.GetString("TRA0150122109", resourceCulture);
            }
        }
        
        internal static string TRA015012211 {
            get {
                return ResourceManager.GetString("TRA015012211", resourceCulture);
            }
        }
        
        internal static string TRA015012212 {
            get {
                return ResourceManager.GetString("TRA015012212", resourceCulture);
            }
        }
        
        internal static string TRA015012213 {
            get {
                return ResourceManager.GetString("TRA015012213", resourceCulture);
            }
        }
        
        internal static string TRA015012215 {
            get {
                return ResourceManager.GetString("TRA015012215", resourceCulture);
            }
        }
        
        internal static string TRA015012216 {
            get {
                return ResourceManager.GetString("TRA015012216", resourceCulture);
            }
        }
        
        internal static string TRA015012217 {
            get {
                return ResourceManager.GetString("TRA015012217", resourceCulture);
            }
        }
        
        internal static string TRA015012218 {
            get {
                return ResourceManager.GetString("TRA015012218", resourceCulture);
            }
        }
        
        internal static string TRA015012219 {
            get {
                return ResourceManager.GetString("TRA015012219", resourceCulture);
            }
        }
        
        internal static string TRA01501222 {
            get {
                return ResourceManager.GetString("TRA01501222", resourceCulture);
            }
        }
        
        internal static string TRA015012220 {
            get {
                return ResourceManager.GetString("TRA015012220", resourceCulture);
            }
        }
        
        internal static string TRA015012221 {
            get {
                return ResourceManager.GetString("TRA015012221", resourceCulture);
            }
        }
        
        internal static string TRA015012223 {
            get {
                return ResourceManager.GetString("TRA015012223", resourceCulture);
            }
        }
        
        internal static string TRA015012224 {
            get {
                return ResourceManager.GetString("TRA015012224", resourceCulture);
            }
        }
        
        internal static string TRA015012227 {
            get {
                return ResourceManager.GetString("TRA015012227", resourceCulture);
            }
        }
        
        internal static string TRA01501223 {
            get {
                return ResourceManager.GetString("TRA01501223", resourceCulture);
            }
        }
        
        internal static string TRA015012230 {
            get {
                return ResourceManager.GetString("TRA015012230", resourceCulture);
            }
        }
        
        internal static string TRA015012231 {
            get {
                return ResourceManager.GetString("TRA015012231", resourceCulture);
            }
        }
        
        internal static string TRA015012232 {
            get {
                return ResourceManager.GetString("TRA015012232", resourceCulture);
            }
        }
        
        internal static string TRA015012233 {
            get {
                return ResourceManager.GetString("TRA015012233", resourceCulture);
            }
        }
        
        internal static string TRA015012234 {
            get {
                return ResourceManager.GetString("TRA015012234", resourceCulture);
            }
        }
        
        internal static string TRA015012235 {
            get {
                return ResourceManager.GetString("TRA015012235", resourceCulture);
            }
        }
        
        internal static string TRA015012236 {
            get {
                return ResourceManager.GetString("TRA015012236", resourceCulture);
            }
        }
        
        internal static string TRA015012237 {
            get {
                return ResourceManager.GetString("TRA015012237", resourceCulture);
            }
        }
        
        internal static string TRA015012238 {
            get {
                return ResourceManager.GetString("TRA015012238", resourceCulture);
            }
        }
        
        internal static string TRA015012239 {
            get {
                return ResourceManager.GetString("TRA015012239", resourceCulture);
            }
        }
        
        internal static string TRA01501224 {
            get {
                return ResourceManager.GetString("TRA01501224", resourceCulture);
            }
        }
        
        internal static string TRA015012240 {
            get {
                return ResourceManager.GetString("TRA015012240", resourceCulture);
            }
        }
        
        internal static string TRA015012241 {
            get {
                return ResourceManager.GetString("TRA015012241", resourceCulture);
            }
        }
        
        internal static string TRA015012242 {
            get {
                return ResourceManager.GetString("TRA015012242", resourceCulture);
            }
        }
        
        internal static string TRA015012252 {
            get {
                return ResourceManager.GetString("TRA015012252", resourceCulture);
            }
        }
        
        internal static string TRA015012253 {
            get {
                return ResourceManager.GetString("TRA015012253", resourceCulture);
            }
        }
        
        internal static string TRA015012254 {
            get {
                return ResourceManager.GetString("TRA015012254", resourceCulture);
            }
        }
        
        internal static string TRA015012262 {
            get {
                return ResourceManager.GetString("TRA015012262", resourceCulture);
            }
        }
        
        internal static string TRA015012263 {
            get {
                return ResourceManager.GetString("TRA015012263", resourceCulture);
            }
        }
        
        internal static string TRA015012264 {
            get {
                return ResourceManager.GetString("TRA015012264", resourceCulture);
            }
        }
        
        internal static string TRA015012265 {
            get {
                return ResourceManager.GetString("TRA015012265", resourceCulture);
            }
        }
        
        internal static string TRA015012266 {
            get {
                return ResourceManager.GetString("TRA015012266", resourceCulture);
            }
        }
        
        internal static string TRA015012267 {
            get {
                return ResourceManager.GetString("TRA015012267", resourceCulture);
            }
        }
        
        internal static string TRA015012268 {
            get {
                return ResourceManager.GetString("TRA015012268", resourceCulture);
            }
        }
        
        internal static string TRA015012269 {
            get {
                return ResourceManager.GetString("TRA015012269", resourceCulture);
            }
        }
        
        internal static string TRA01501227 {
            get {
                return ResourceManager.GetString("TRA01501227", resourceCulture);
            }
        }
        
        internal static string TRA015012270 {
            get {
                return ResourceManager.GetString("TRA015012270", resourceCulture);
            }
        }
        
        internal static string TRA015012271 {
            get {
                return ResourceManager.GetString("TRA015012271", resourceCulture);
            }
        }
        
        internal static string TRA015012272 {
            get {
                return ResourceManager.GetString("TRA015012272", resourceCulture);
            }
        }
        
        internal static string TRA015012273 {
            get {
                return ResourceManager.GetString("TRA015012273", resourceCulture);
            }
        }
        
        internal static string TRA015012274 {
            get {
                return ResourceManager.GetString("TRA015012274", resourceCulture);
            }
        }
        
        internal static string TRA015012275 {
            get {
                return ResourceManager.GetString("TRA015012275", resourceCulture);
            }
        }
        
        internal static string TRA015012276 {
            get {
                return ResourceManager.GetString("TRA015012276", resourceCulture);
            }
        }
        
        internal static string TRA015012277 {
            get {
                return ResourceManager.GetString("TRA015012277", resourceCulture);
            }
        }
        
        internal static string TRA015012278 {
            get {
                return ResourceManager.GetString("TRA015012278", resourceCulture);
            }
        }
        
        internal static string TRA015012279 {
            get {
                return ResourceManager.GetString("TRA015012279", resourceCulture);
            }
        }
        
        internal static string TRA01501228 {
            get {
                return ResourceManager.GetString("TRA01501228", resourceCulture);
            }
        }
        
        internal static string TRA015012280 {
            get {
                return ResourceManager.GetString("TRA015012280", resourceCulture);
            }
        }
        
        internal static string TRA015012281 {
            get {
                return ResourceManager.GetString("TRA015012281", resourceCulture);
            }
        }
        
        internal static string TRA015012282 {
            get {
                return ResourceManager.GetString("TRA015012282", resourceCulture);
            }
        }
        
        internal static string TRA015012284 {
            get {
                return ResourceManager.GetString("TRA015012284", resourceCulture);
            }
        }
        
        internal static string TRA015012285 {
            get {
                return ResourceManager.GetString("TRA015012285", resourceCulture);
            }
        }
        
        internal static string TRA015012286 {
            get {
                return ResourceManager.GetString("TRA015012286", resourceCulture);
            }
        }
        
        internal static string TRA015012287 {
            get {
                return ResourceManager.GetString("TRA015012287", resourceCulture);
            }
        }
        
        internal static string TRA015012288 {
            get {
                return ResourceManager.GetString("TRA015012288", resourceCulture);
            }
        }
        
        internal static string TRA01501229 {
            get {
                return ResourceManager.GetString("TRA01501229", resourceCulture);
            }
        }
        
        internal static string TRA015012290 {
            get {
                return ResourceManager.GetString("TRA015012290", resourceCulture);
            }
        }
        
        internal static string TRA015012291 {
            get {
                return ResourceManager.GetString("TRA015012291", resourceCulture);
            }
        }
        
        internal static string TRA015012292 {
            get {
                return ResourceManager.GetString("TRA015012292", resourceCulture);
            }
        }
        
        internal static string TRA015012293 {
            get {
                return ResourceManager.GetString("TRA015012293", resourceCulture);
            }
        }
        
        internal static string TRA015012294 {
            get {
                return ResourceManager.GetString("TRA015012294", resourceCulture);
            }
        }
        
        internal static string TRA015012295 {
            get {
                return ResourceManager.GetString("TRA015012295", resourceCulture);
            }
        }
        
        internal static string TRA015012296 {
            get {
                return ResourceManager.GetString("TRA015012296", resourceCulture);
            }
        }
        
        internal static string TRA015012297 {
            get {
                return ResourceManager.GetString("TRA015012297", resourceCulture);
            }
        }
        
        internal static string TRA015012298 {
            get {
                return ResourceManager.GetString("TRA015012298", resourceCulture);
            }
        }
        
        internal static string TRA015012299 {
            get {
                return ResourceManager.GetString("TRA015012299", resourceCulture);
            }
        }
        
        internal static string TRA015015 {
            get {
                return ResourceManager.GetString("TRA015015", resourceCulture);
            }
        }
        
        internal static string TRA015016 {
            get {
                return ResourceManager.GetString("TRA015016", resourceCulture);
            }
        }
        
        internal static string TRA015017 {
            get {
                return ResourceManager.GetString("TRA015017", resourceCulture);
            }
        }
        
        internal static string TRA015018 {
            get {
                return ResourceManager.GetString("TRA015018", resourceCulture);
            }
        }
        
        internal static string TRA015019 {
            get {
                return ResourceManager.GetString("TRA015019", resourceCulture);
            }
        }
        
        internal static string TRA0150191 {
            get {
                return ResourceManager.GetString("TRA0150191", resourceCulture);
            }
        }
        
        internal static string TRA01501910 {
            get {
                return ResourceManager.GetString("TRA01501910", resourceCulture);
            }
        }
        
        internal static string TRA01501911 {
            get {
                return ResourceManager.GetString("TRA01501911", resourceCulture);
            }
        }
        
        internal static string TRA01501912 {
            get {
                return ResourceManager.GetString("TRA01501912", resourceCulture);
            }
        }
        
        internal static string TRA01501913 {
            get {
                return ResourceManager.GetString("TRA01501913", resourceCulture);
            }
        }
        
        internal static string TRA01501914 {
            get {
                return ResourceManager.GetString("TRA01501914", resourceCulture);
            }
        }
        
        internal static string TRA01501915 {
            get {
                return ResourceManager.GetString("TRA01501915", resourceCulture);
            }
        }
        
        internal static string TRA01501916 {
            get {
                return ResourceManager.GetString("TRA01501916", resourceCulture);
            }
        }
        
        internal static string TRA01501917 {
            get {
                return ResourceManager.GetString("TRA01501917", resourceCulture);
            }
        }
        
        internal static string TRA01501918 {
            get {
                return ResourceManager.GetString("TRA01501918", resourceCulture);
            }
        }
        
        internal static string TRA01501919 {
            get {
                return ResourceManager.GetString("TRA01501919", resourceCulture);
            }
        }
        
        internal static string TRA0150192 {
            get {
                return ResourceManager.GetString("TRA0150192", resourceCulture);
            }
        }
        
        internal static string TRA01501920 {
            get {
                return ResourceManager.GetString("TRA01501920", resourceCulture);
            }
        }
        
        internal static string TRA01501921 {
            get {
                return ResourceManager.GetString("TRA01501921", resourceCulture);
            }
        }
        
        internal static string TRA01501922 {
            get {
                return ResourceManager.GetString("TRA01501922", resourceCulture);
            }
        }
        
        internal static string TRA01501923 {
            get {
                return ResourceManager.GetString("TRA01501923", resourceCulture);
            }
        }
        
        internal static string TRA01501924 {
            get {
                return ResourceManager.GetString("TRA01501924", resourceCulture);
            }
        }
        
        internal static string TRA01501925 {
            get {
                return ResourceManager.GetString("TRA01501925", resourceCulture);
            }
        }
        
        internal static string TRA01501926 {
            get {
                return ResourceManager.GetString("TRA01501926", resourceCulture);
            }
        }
        
        internal static string TRA01501927 {
            get {
                return ResourceManager.GetString("TRA01501927", resourceCulture);
            }
        }
        
        internal static string TRA01501928 {
            get {
                return ResourceManager.GetString("TRA01501928", resourceCulture);
            }
        }
        
        internal static string TRA01501929 {
            get {
                return ResourceManager.GetString("TRA01501929", resourceCulture);
            }
        }
        
        internal static string TRA0150193 {
            get {
                return ResourceManager.GetString("TRA0150193", resourceCulture);
            }
        }
        
        internal static string TRD1619114 {
            get {
                return ResourceManager.GetString("TRD1619114", resourceCulture);
            }
        }
        
        internal static string TRD1619115 {
            get {
                return ResourceManager.GetString("TRD1619115", resourceCulture);
            }
        }
        
        internal static string TRD1619117 {
            get {
                return ResourceManager.GetString("TRD1619117", resourceCulture);
            }
        }
        
        internal static string TRD1619118 {
            get {
                return ResourceManager.GetString("TRD1619118", resourceCulture);
            }
        }
        
        internal static string TRD161915 {
            get {
                return ResourceManager.GetString("TRD161915", resourceCulture);
            }
        }
        
        internal static string TRD161916 {
            get {
                return ResourceManager.GetString("TRD161916", resourceCulture);
            }
        }
        
        internal static string TRD161917 {
            get {
                return ResourceManager.GetString("TRD161917", resourceCulture);
            }
        }
        
        internal static string TRD161918 {
            get {
                return ResourceManager.GetString("TRD161918", resourceCulture);
            }
        }
        
        internal static string TRD161919 {
            get {
                return ResourceManager.GetString("TRD161919", resourceCulture);
            }
        }
        
        internal static string TRD1619191 {
            get {
                return ResourceManager.GetString("TRD1619191", resourceCulture);
            }
        }
        
        internal static string TRD16191910 {
            get {
                return ResourceManager.GetString("TRD16191910", resourceCulture);
            }
        }
        
        internal static string TRD16191911 {
            get {
                return ResourceManager.GetString("TRD16191911", resourceCulture);
            }
        }
        
        internal static string TRD16191912 {
            get {
                return ResourceManager.GetString("TRD16191912", resourceCulture);
            }
        }
        
        internal static string TRD16191921 {
            get {
                return ResourceManager.GetString("TRD16191921", resourceCulture);
            }
        }
        
        internal static string TRD1619197 {
            get {
                return ResourceManager.GetString("TRD1619197", resourceCulture);
            }
        }
        
        internal static string TRD1619198 {
            get {
                return ResourceManager.GetString("TRD1619198", resourceCulture);
            }
        }
        
        internal static string TRD1619199 {
            get {
                return ResourceManager.GetString("TRD1619199", resourceCulture);
            }
        }
        
        internal static string TRD17 {
            get {
                return ResourceManager.GetString("TRD17", resourceCulture);
            }
        }
        
        internal static string TRD18 {
            get {
                return ResourceManager.GetString("TRD18", resourceCulture);
            }
        }
        
        internal static string TRD19 {
            get {
                return ResourceManager.GetString("TRD19", resourceCulture);
            }
        }
        
        internal static string TRD1912 {
            get {
                return ResourceManager.GetString("TRD1912", resourceCulture);
            }
        }
        
        internal static string TRD1913 {
            get {
                return ResourceManager.GetString("TRD1913", resourceCulture);
            }
        }
        
        internal static string TRD1914 {
            get {
                return ResourceManager.GetString("TRD1914", resourceCulture);
            }
        }
        
        internal static string TRD1915 {
            get {
                return ResourceManager.GetString("TRD1915", resourceCulture);
            }
        }
        
        internal static string TRD1916 {
            get {
                return ResourceManager.GetString("TRD1916", resourceCulture);
            }
        }
        
        internal static string TRD1917 {
            get {
                return ResourceManager.GetString("TRD1917", resourceCulture);
            }
        }
        
        internal static string TRD19171 {
            get {
                return ResourceManager.GetString("TRD19171", resourceCulture);
            }
        }
        
        internal static string TRD191710 {
            get {
                return ResourceManager.GetString("TRD191710", resourceCulture);
            }
        }
        
        internal static string TRD191711 {
            get {
                return ResourceManager.GetString("TRD191711", resourceCulture);
            }
        }
        
        internal static string TRD191712 {
            get {
                return ResourceManager.GetString("TRD191712", resourceCulture);
            }
        }
        
        internal static string TRD191713 {
            get {
                return ResourceManager.GetString("TRD191713", resourceCulture);
            }
        }
        
        internal static string TRD191714 {
            get {
                return ResourceManager.GetString("TRD191714", resourceCulture);
            }
        }
        
        internal static string TRD191715 {
            get {
                return ResourceManager.GetString("TRD191715", resourceCulture);
            }
        }
        
        internal static string TRD191716 {
            get {
                return ResourceManager.GetString("TRD191716", resourceCulture);
            }
        }
        
        internal static string TRD19172 {
            get {
                return ResourceManager.GetString("TRD19172", resourceCulture);
            }
        }
        
        internal static string TRD19173 {
            get {
                return ResourceManager.GetString("TRD19173", resourceCulture);
            }
        }
        
        internal static string TRD19174 {
            get {
                return ResourceManager.GetString("TRD19174", resourceCulture);
            }
        }
        
        internal static string TRD19175 {
            get {
                return ResourceManager.GetString("TRD19175", resourceCulture);
            }
        }
        
        internal static string TRD19176 {
            get {
                return ResourceManager.GetString("TRD19176", resourceCulture);
            }
        }
        
        internal static string TRD19177 {
            get {
                return ResourceManager.GetString("TRD19177", resourceCulture);
            }
        }
        
        internal static string TRD19178 {
            get {
                return ResourceManager.GetString("TRD19178", resourceCulture);
            }
        }
        
        internal static string TRD19179 {
            get {
                return ResourceManager.GetString("TRD19179", resourceCulture);
            }
        }
        
        internal static string TRD191791 {
            get {
                return ResourceManager.GetString("TRD191791", resourceCulture);
            }
        }
        
        internal static string TRD191792 {
            get {
                return ResourceManager.GetString("TRD191792", resourceCulture);
            }
        }
        
        internal static string TRD191793 {
            get {
                return ResourceManager.GetString("TRD191793", resourceCulture);
            }
        }
        
        internal static string TRD191794 {
            get {
                return ResourceManager.GetString("TRD191794", resourceCulture);
            }
        }
        
        internal static string TRD191795 {
            get {
                return ResourceManager.GetString("TRD191795", resourceCulture);
            }
        }
        
        internal static string TRD191796 {
            get {
                return ResourceManager.GetString("TRD191796", resourceCulture);
            }
        }
        
        internal static string TRD1917961 {
            get {
                return ResourceManager.GetString("TRD1917961", resourceCulture);
            }
        }
        
        internal static string TRD19179611 {
            get {
                return ResourceManager.GetString("TRD19179611", resourceCulture);
            }
        }
        
        internal static string TRD191796112 {
            get {
                return ResourceManager.GetString("TRD191796112", resourceCulture);
            }
        }
        
        internal static string TRD19179612 {
            get {
                return ResourceManager.GetString("TRD19179612", resourceCulture);
            }
        }
        
        internal static string TRD19179613 {
            get {
                return ResourceManager.GetString("TRD19179613", resourceCulture);
            }
        }
        
        internal static string TRD19179614 {
            get {
                return ResourceManager.GetString("TRD19179614", resourceCulture);
            }
        }
        
        internal static string TRD19179615 {
            get {
                return ResourceManager.GetString("TRD19179615", resourceCulture);
            }
        }
        
        internal static string TRD19179616 {
            get {
                return ResourceManager.GetString("TRD19179616", resourceCulture);
            }
        }
        
        internal static string TRD19179617 {
            get {
                return ResourceManager.GetString("TRD19179617", resourceCulture);
            }
        }
        
        internal static string TRD19179619 {
            get {
                return ResourceManager.GetString("TRD19179619", resourceCulture);
            }
        }
        
        internal static string TRD1917971 {
            get {
                return ResourceManager.GetString("TRD1917971", resourceCulture);
            }
        }
        
        internal static string TRD19179711 {
            get {
                return ResourceManager.GetString("TRD19179711", resourceCulture);
            }
        }
        
        internal static string TRD191797110 {
            get {
                return ResourceManager.GetString("TRD191797110", resourceCulture);
            }
        }
        
        internal static string TRD191797111 {
            get {
                return ResourceManager.GetString("TRD191797111", resourceCulture);
            }
        }
        
        internal static string TRD191797112 {
            get {
                return ResourceManager.GetString("TRD191797112", resourceCulture);
            }
        }
        
        internal static string TRD191797113 {
            get {
                return ResourceManager.GetString("TRD191797113", resourceCulture);
            }
        }
        
        internal static string TRD191797114 {
            get {
                return ResourceManager.GetString("TRD191797114", resourceCulture);
            }
        }
        
        internal static string TRD19179712 {
            get {
                return ResourceManager.GetString("TRD19179712", resourceCulture);
            }
        }
        
        internal static string TRD19179713 {
            get {
                return ResourceManager.GetString("TRD19179713", resourceCulture);
            }
        }
        
        internal static string TRD19179714 {
            get {
                return ResourceManager.GetString("TRD19179714", resourceCulture);
            }
        }
        
        internal static string TRD19179715 {
            get {
                return ResourceManager.GetString("TRD19179715", resourceCulture);
            }
        }
        
        internal static string TRD19179716 {
            get {
                return ResourceManager.GetString("TRD19179716", resourceCulture);
            }
        }
        
        internal static string TRD19179717 {
            get {
                return ResourceManager.GetString("TRD19179717", resourceCulture);
            }
        }
        
        internal static string TRD19179718 {
            get {
                return ResourceManager.GetString("TRD19179718", resourceCulture);
            }
        }
        
        internal static string TRD19179719 {
            get {
                return ResourceManager.GetString("TRD19179719", resourceCulture);
            }
        }
        
        internal static string TRDatabase_type {
            get {
                return ResourceManager.GetString("TRDatabase_type", resourceCulture);
            }
        }
        
        internal static string TRDemoVersie {
            get {
                return ResourceManager.GetString("TRDemoVersie", resourceCulture);
            }
        }
        
        internal static string TRE1 {
            get {
                return ResourceManager.GetString("TRE1", resourceCulture);
            }
        }
        
        internal static string TRE11 {
            get {
                return ResourceManager.GetString("TRE11", resourceCulture);
            }
        }
        
        internal static string TRE12 {
            get {
                return ResourceManager.GetString("TRE12", resourceCulture);
            }
        }
        
        internal static string TRE13 {
            get {
                return ResourceManager.GetString("TRE13", resourceCulture);
            }
        }
        
        internal static string TRE14 {
            get {
                return ResourceManager.GetString("TRE14", resourceCulture);
            }
        }
        
        internal static string TRE15 {
            get {
                return ResourceManager.GetString("TRE15", resourceCulture);
            }
        }
        
        internal static string TRE16 {
            get {
                return ResourceManager.GetString("TRE16", resourceCulture);
            }
        }
        
        internal static string TRE17 {
            get {
                return ResourceManager.GetString("TRE17", resourceCulture);
            }
        }
        
        internal static string TRE18 {
            get {
                return ResourceManager.GetString("TRE18", resourceCulture);
            }
        }
        
        internal static string TRE2 {
            get {
                return ResourceManager.GetString("TRE2", resourceCulture);
            }
        }
        
        internal static string TRE21 {
            get {
                return ResourceManager.GetString("TRE21", resourceCulture);
            }
        }
        
        internal static string TRE22 {
            get {
                return ResourceManager.GetString("TRE22", resourceCulture);
            }
        }
        
        internal static string TRE23 {
            get {
                return ResourceManager.GetString("TRE23", resourceCulture);
            }
        }
        
        internal static string TRE24 {
            get {
                return ResourceManager.GetString("TRE24", resourceCulture);
            }
        }
        
        internal static string TRE25 {
            get {
                return ResourceManager.GetString("TRE25", resourceCulture);
            }
        }
        
        internal static string TRE26 {
            get {
                return ResourceManager.GetString("TRE26", resourceCulture);
            }
        }
        
        internal static string TRE27 {
            get {
                return ResourceManager.GetString("TRE27", resourceCulture);
            }
        }
        
        internal static string TRE28 {
            get {
                return ResourceManager.GetString("TRE28", resourceCulture);
            }
        }
        
        internal static string TRE29 {
            get {
                return ResourceManager.GetString("TRE29", resourceCulture);
            }
        }
        
        internal static string TRE30 {
            get {
                return ResourceManager.GetString("TRE30", resourceCulture);
            }
        }
        
        internal static string TRE31 {
            get {
                return ResourceManager.GetString("TRE31", resourceCulture);
            }
        }
        
        internal static string TRE4 {
            get {
                return ResourceManager.GetString("TRE4", resourceCulture);
            }
        }
        
        internal static string TRE5 {
            get {
                return ResourceManager.GetString("TRE5", resourceCulture);
            }
        }
        
        internal static string TRE6 {
            get {
                return ResourceManager.GetString("TRE6", resourceCulture);
            }
        }
        
        internal static string TRE6110 {
            get {
                return ResourceManager.GetString("TRE6110", resourceCulture);
            }
        }
        
        internal static string TRE6111 {
            get {
                return ResourceManager.GetString("TRE6111", resourceCulture);
            }
        }
        
        internal static string TRE6112 {
            get {
                return ResourceManager.GetString("TRE6112", resourceCulture);
            }
        }
        
        internal static string TRE6113 {
            get {
                return ResourceManager.GetString("TRE6113", resourceCulture);
            }
        }
        
        internal static string TRE6117 {
            get {
                return ResourceManager.GetString("TRE6117", resourceCulture);
            }
        }
        
        internal static string TRE6118 {
            get {
                return ResourceManager.GetString("TRE6118", resourceCulture);
            }
        }
        
        internal static string TRE615 {
            get {
                return ResourceManager.GetString("TRE615", resourceCulture);
            }
        }
        
        internal static string TRE617 {
            get {
                return ResourceManager.GetString("TRE617", resourceCulture);
            }
        }
        
        internal static string TRE618 {
            get {
                return ResourceManager.GetString("TRE618", resourceCulture);
            }
        }
        
        internal static string TRE619 {
            get {
                return ResourceManager.GetString("TRE619", resourceCulture);
            }
        }
        
        internal static string TRE7 {
            get {
                return ResourceManager.GetString("TRE7", resourceCulture);
            }
        }
        
        internal static string TRE7110 {
            get {
                return ResourceManager.GetString("TRE7110", resourceCulture);
            }
        }
        
        internal static string TRE7111 {
            get {
                return ResourceManager.GetString("TRE7111", resourceCulture);
            }
        }
        
        internal static string TRE7112 {
            get {
                return ResourceManager.GetString("TRE7112", resourceCulture);
            }
        }
        
        internal static string TRE7113 {
            get {
                return ResourceManager.GetString("TRE7113", resourceCulture);
            }
        }
        
        internal static string TRE7114 {
            get {
                return ResourceManager.GetString("TRE7114", resourceCulture);
            }
        }
        
        internal static string TRE7116 {
            get {
                return ResourceManager.GetString("TRE7116", resourceCulture);
            }
        }
        
        internal static string TRE7117 {
            get {
                return ResourceManager.GetString("TRE7117", resourceCulture);
            }
        }
        
        internal static string TRE7118 {
            get {
                return ResourceManager.GetString("TRE7118", resourceCulture);
            }
        }
        
        internal static string TRE7126 {
            get {
                return ResourceManager.GetString("TRE7126", resourceCulture);
            }
        }
        
        internal static string TRE7133 {
            get {
                return ResourceManager.GetString("TRE7133", resourceCulture);
            }
        }
        
        internal static string TRE7134 {
            get {
                return ResourceManager.GetString("TRE7134", resourceCulture);
            }
        }
        
        internal static string TRE7135 {
            get {
                return ResourceManager.GetString("TRE7135", resourceCulture);
            }
        }
        
        internal static string TRE718 {
            get {
                return ResourceManager.GetString("TRE718", resourceCulture);
            }
        }
        
        internal static string TRE719 {
            get {
                return ResourceManager.GetString("TRE719", resourceCulture);
            }
        }
        
        internal static string TRE9 {
            get {
                return ResourceManager.GetString("TRE9", resourceCulture);
            }
        }
        
        internal static string TRE91 {
            get {
                return ResourceManager.GetString("TRE91", resourceCulture);
            }
        }
        
        internal static string TRE910 {
            get {
                return ResourceManager.GetString("TRE910", resourceCulture);
            }
        }
        
        internal static string TRE911 {
            get {
                return ResourceManager.GetString("TRE911", resourceCulture);
            }
        }
        
        internal static string TRE912 {
            get {
                return ResourceManager.GetString("TRE912", resourceCulture);
            }
        }
        
        internal static string TRE913 {
            get {
                return ResourceManager.GetString("TRE913", resourceCulture);
            }
        }
        
        internal static string TRE914 {
            get {
                return ResourceManager.GetString("TRE914", resourceCulture);
            }
        }
        
        internal static string TRE92 {
            get {
                return ResourceManager.GetString("TRE92", resourceCulture);
            }
        }
        
        internal static string TRE93 {
            get {
                return ResourceManager.GetString("TRE93", resourceCulture);
            }
        }
        
        internal static string TRE94 {
            get {
                return ResourceManager.GetString("TRE94", resourceCulture);
            }
        }
        
        internal static string TRE95 {
            get {
                return ResourceManager.GetString("TRE95", resourceCulture);
            }
        }
        
        internal static string TRE96 {
            get {
                return ResourceManager.GetString("TRE96", resourceCulture);
            }
        }
        
        internal static string TRE971 {
            get {
                return ResourceManager.GetString("TRE971", resourceCulture);
            }
        }
        
        internal static string TRE9710 {
            get {
                return ResourceManager.GetString("TRE9710", resourceCulture);
            }
        }
        
        internal static string TRE9711 {
            get {
                return ResourceManager.GetString("TRE9711", resourceCulture);
            }
        }
        
        internal static string TRE9712 {
            get {
                return ResourceManager.GetString("TRE9712", resourceCulture);
            }
        }
        
        internal static string TRE9713 {
            get {
                return ResourceManager.GetString("TRE9713", resourceCulture);
            }
        }
        
        internal static string TRE9714 {
            get {
                return ResourceManager.GetString("TRE9714", resourceCulture);
            }
        }
        
        internal static string TRE972 {
            get {
                return ResourceManager.GetString("TRE972", resourceCulture);
            }
        }
        
        internal static string TRE973 {
            get {
                return ResourceManager.GetString("TRE973", resourceCulture);
            }
        }
        
        internal static string TRE974 {
            get {
                return ResourceManager.GetString("TRE974", resourceCulture);
            }
        }
        
        internal static string TRE976 {
            get {
                return ResourceManager.GetString("TRE976", resourceCulture);
            }
        }
        
        internal static string TRE977 {
            get {
                return ResourceManager.GetString("TRE977", resourceCulture);
            }
        }
        
        internal static string TRE98 {
            get {
                return ResourceManager.GetString("TRE98", resourceCulture);
            }
        }
        
        internal static string TRE99 {
            get {
                return ResourceManager.GetString("TRE99", resourceCulture);
            }
        }
        
        internal static string TRE991 {
            get {
                return ResourceManager.GetString("TRE991", resourceCulture);
            }
        }
        
        internal static string TREArgument {
            get {
                return ResourceManager.GetString("TREArgument", resourceCulture);
            }
        }
        
        internal static string TREenheid {
            get {
                return ResourceManager.GetString("TREenheid", resourceCulture);
            }
        }
        
        internal static string TREFormat2 {
            get {
                return ResourceManager.GetString("TREFormat2", resourceCulture);
            }
        }
        
        internal static string TREindeActualiseren {
            get {
                return ResourceManager.GetString("TREindeActualiseren", resourceCulture);
            }
        }
        
        internal static string TRElementen {
            get {
                return ResourceManager.GetString("TRElementen", resourceCulture);
            }
        }
        
        internal static string TRELEMENTENBOEK {
            get {
                return ResourceManager.GetString("TRELEMENTENBOEK", resourceCulture);
            }
        }
        
        internal static string TREN0001 {
            get {
                return ResourceManager.GetString("TREN0001", resourceCulture);
            }
        }
        
        internal static string TREN0002 {
            get {
                return ResourceManager.GetString("TREN0002", resourceCulture);
            }
        }
        
        internal static string TREN0003 {
            get {
                return ResourceManager.GetString("TREN0003", resourceCulture);
            }
        }
        
        internal static string TREN0004 {
            get {
                return ResourceManager.GetString("TREN0004", resourceCulture);
            }
        }
        
        internal static string TREN0005 {
            get {
                return ResourceManager.GetString("TREN0005", resourceCulture);
            }
        }
        
        internal static string TREN0006 {
            get {
                return ResourceManager.GetString("TREN0006", resourceCulture);
            }
        }
        
        internal static string TREN0007 {
            get {
                return ResourceManager.GetString("TREN0007", resourceCulture);
            }
        }
        
        internal static string TREN0008 {
            get {
                return ResourceManager.GetString("TREN0008", resourceCulture);
            }
        }
        
        internal static string TREN0009 {
            get {
                return ResourceManager.GetString("TREN0009", resourceCulture);
            }
        }
        
        internal static string TREN0010 {
            get {
                return ResourceManager.GetString("TREN0010", resourceCulture);
            }
        }
        
        internal static string TREOverflow {
            get {
                return ResourceManager.GetString("TREOverflow", resourceCulture);
            }
        }
        
        internal static string TRExitApplication {
            get {
                return ResourceManager.GetString("TRExitApplication", resourceCulture);
            }
        }
        
        internal static string TRF1 {
            get {
                return ResourceManager.GetString("TRF1", resourceCulture);
            }
        }
        
        internal static string TRF12 {
            get {
                return ResourceManager.GetString("TRF12", resourceCulture);
            }
        }
        
        internal static string TRFilter_afdrukken {
            get {
                return ResourceManager.GetString("TRFilter_afdrukken", resourceCulture);
            }
        }
        
        internal static string TRFoutTijdensActualiseren {
            get {
                return ResourceManager.GetString("TRFoutTijdensActualiseren", resourceCulture);
            }
        }
        
        internal static string TRFrequentie {
            get {
                return ResourceManager.GetString("TRFrequentie", resourceCulture);
            }
        }
        
        internal static string TRfuncties_en_mappen {
            get {
                return ResourceManager.GetString("TRfuncties_en_mappen", resourceCulture);
            }
        }
        
        internal static string TRGebruiken {
            get {
                return ResourceManager.GetString("TRGebruiken", resourceCulture);
            }
        }
        
        internal static string TRGebruiker_toevoegen {
            get {
                return ResourceManager.GetString("TRGebruiker_toevoegen", resourceCulture);
            }
        }
        
        internal static string TRGebruiker_verwijderen {
            get {
                return ResourceManager.GetString("TRGebruiker_verwijderen", resourceCulture);
            }
        }
        
        internal static string TRNieuweKolomVanX0 {
            get {
                return ResourceManager.GetString("TRNieuweKolomVanX0", resourceCulture);
            }
        }
    }
}
