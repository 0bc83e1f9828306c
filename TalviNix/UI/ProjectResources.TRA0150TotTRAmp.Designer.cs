namespace TalviNix.UI {
    internal partial class ProjectResources {
        
        internal static string TRA01501930 {
            get {
                return ResourceManager.GetString("TRA01501930", resourceCulture);
            }
        }
        
        internal static string TRA01501931 {
            get {
                return ResourceManager.GetString("TRA01501931", resourceCulture);
            }
        }
        
        internal static string TRA01501932 {
            get {
                return ResourceManager.GetString("TRA01501932", resourceCulture);
            }
        }
        
        internal static string TRA0150194 {
            get {
                return ResourceManager.GetString("TRA0150194", resourceCulture);
            }
        }
        
        internal static string TRA0150195 {
            get {
                return ResourceManager.GetString("TRA0150195", resourceCulture);
            }
        }
        
        internal static string TRA0150196 {
            get {
                return ResourceManager.GetString("TRA0150196", resourceCulture);
            }
        }
        
        internal static string TRA0150197 {
            get {
                return ResourceManager.GetString("TRA0150197", resourceCulture);
            }
        }
        
        internal static string TRA0150198 {
            get {
                return ResourceManager.GetString("TRA0150198", resourceCulture);
            }
        }
        
        internal static string TRA0150199 {
            get {
                return ResourceManager.GetString("TRA0150199", resourceCulture);
            }
        }
        
        internal static string TRA01501991 {
            get {
                return ResourceManager.GetString("TRA01501991", resourceCulture);
            }
        }
        
        internal static string TRA015019910 {
            get {
                return ResourceManager.GetString("TRA015019910", resourceCulture);
            }
        }
        
        internal static string TRA015019911 {
            get {
                return ResourceManager.GetString("TRA015019911", resourceCulture);
            }
        }
        
        internal static string TRA015019912 {
            get {
                return ResourceManager.GetString("TRA015019912", resourceCulture);
            }
        }
        
        internal static string TRA015019913 {
            get {
                return ResourceManager.GetString("TRA015019913", resourceCulture);
            }
        }
        
        internal static string TRA015019914 {
            get {
                return ResourceManager.GetString("TRA015019914", resourceCulture);
            }
        }
        
        internal static string TRA015019915 {
            get {
                return ResourceManager.GetString("TRA015019915", resourceCulture);
            }
        }
        
        internal static string TRA015019916 {
            get {
                return ResourceManager.GetString("TRA015019916", resourceCulture);
            }
        }
        
        internal static string TRA015019917 {
            get {
                return ResourceManager.GetString("TRA015019917", resourceCulture);
            }
        }
        
        internal static string TRA0150199171 {
            get {
                return ResourceManager.GetString("TRA0150199171", resourceCulture);
            }
        }
        
        internal static string TRA01501991710 {
            get {
                return ResourceManager.GetString("TRA01501991710", resourceCulture);
            }
        }
        
        internal static string TRA01501991711 {
            get {
                return ResourceManager.GetString("TRA01501991711", resourceCulture);
            }
        }
        
        internal static string TRA01501991712 {
            get {
                return ResourceManager.GetString("TRA01501991712", resourceCulture);
            }
        }
        
        internal static string TRA01501991713 {
            get {
                return ResourceManager.GetString("TRA01501991713", resourceCulture);
            }
        }
        
        internal static string TRA0150199172 {
            get {
                return ResourceManager.GetString("TRA0150199172", resourceCulture);
            }
        }
        
        internal static string TRA0150199173 {
            get {
                return ResourceManager.GetString("TRA0150199173", resourceCulture);
            }
        }
        
        internal static string TRA0150199174 {
            get {
                return ResourceManager.GetString("TRA0150199174", resourceCulture);
            }
        }
        
        internal static string TRA0150199175 {
            get {
                return ResourceManager.GetString("TRA0150199175", resourceCulture);
            }
        }
        
        internal static string TRA0150199176 {
            get {
                return ResourceManager.GetString("TRA0150199176", resourceCulture);
            }
        }
        
        internal static string TRA0150199177 {
            get {
                return ResourceManager.GetString("TRA0150199177", resourceCulture);
            }
        }
        
        internal static string TRA0150199178 {
            get {
                return ResourceManager.GetString("TRA0150199178", resourceCulture);
            }
        }
        
        internal static string TRA0150199179 {
            get {
                return ResourceManager.GetString("TRA0150199179", resourceCulture);
            }
        }
        
        internal static string TRA015019918 {
            get {
                return ResourceManager.GetString("TRA015019918", resourceCulture);
            }
        }
        
        internal static string TRA0150199180 {
            get {
                return ResourceManager.GetString("TRA0150199180", resourceCulture);
            }
        }
        
        internal static string TRA01501992 {
            get {
                return ResourceManager.GetString("TRA01501992", resourceCulture);
            }
        }
        
        internal static string TRA01501993 {
            get {
                return ResourceManager.GetString("TRA01501993", resourceCulture);
            }
        }
        
        internal static string TRA01501994 {
            get {
                return ResourceManager.GetString("TRA01501994", resourceCulture);
            }
        }
        
        internal static string TRA01501995 {
            get {
                return ResourceManager.GetString("TRA01501995", resourceCulture);
            }
        }
        
        internal static string TRA01501996 {
            get {
                return ResourceManager.GetString("TRA01501996", resourceCulture);
            }
        }
        
        internal static string TRA01501997 {
            get {
                return ResourceManager.GetString("TRA01501997", resourceCulture);
            }
        }
        
        internal static string TRA01501998 {
            get {
                return ResourceManager.GetString("TRA01501998", resourceCulture);
            }
        }
        
        internal static string TRA01501999 {
            get {
                return ResourceManager.GetString("TRA01501999", resourceCulture);
            }
        }
        
        internal static string TRA015019991 {
            get {
                return ResourceManager.GetString("TRA015019991", resourceCulture);
            }
        }
        
        internal static string TRA0150199911 {
            get {
                return ResourceManager.GetString("TRA0150199911", resourceCulture);
            }
        }
        
        internal static string TRA01501999111 {
            get {
                return ResourceManager.GetString("TRA01501999111", resourceCulture);
            }
        }
        
        internal static string TRA015019991110 {
            get {
                return ResourceManager.GetString("TRA015019991110", resourceCulture);
            }
        }
        
        internal static string TRA015019991111 {
            get {
                return ResourceManager.GetString("TRA015019991111", resourceCulture);
            }
        }
        
        internal static string TRA015019991112 {
            get {
                return ResourceManager.GetString("TRA015019991112", resourceCulture);
            }
        }
        
        internal static string TRA015019991113 {
            get {
                return ResourceManager.GetString("TRA015019991113", resourceCulture);
            }
        }
        
        internal static string TRA015019991114 {
            get {
                return ResourceManager.GetString("TRA015019991114", resourceCulture);
            }
        }
        
        internal static string TRA015019991115 {
            get {
                return ResourceManager.GetString("TRA015019991115", resourceCulture);
            }
        }
        
        internal static string TRA015019991116 {
            get {
                return ResourceManager.GetString("TRA015019991116", resourceCulture);
            }
        }
        
        internal static string TRA015019991117 {
            get {
                return ResourceManager.GetString("TRA015019991117", resourceCulture);
            }
        }
        
        internal static string TRA015019991118 {
            get {
                return ResourceManager.GetString("TRA015019991118", resourceCulture);
            }
        }
        
        internal static string TRA015019991119 {
            get {
                return ResourceManager.GetString("TRA015019991119", resourceCulture);
            }
        }
        
        internal static string TRA0150199911912 {
            get {
                return ResourceManager.GetString("TRA0150199911912", resourceCulture);
            }
        }
        
        internal static string TRA01501999112 {
            get {
                return ResourceManager.GetString("TRA01501999112", resourceCulture);
            }
        }
        
        internal static string TRA015019991120 {
            get {
                return ResourceManager.GetString("TRA015019991120", resourceCulture);
            }
        }
        
        internal static string TRA015019991121 {
            get {
                return ResourceManager.GetString("TRA015019991121", resourceCulture);
            }
        }
        
        internal static string TRA015019991122 {
            get {
                return ResourceManager.GetString("TRA015019991122", resourceCulture);
            }
        }
        
        internal static string TRA015019991123 {
            get {
                return ResourceManager.GetString("TRA015019991123", resourceCulture);
            }
        }
        
        internal static string TRA015019991124 {
            get {
                return ResourceManager.GetString("TRA015019991124", resourceCulture);
            }
        }
        
        internal static string TRA01501999113 {
            get {
                return ResourceManager.GetString("TRA01501999113", resourceCulture);
            }
        }
        
        internal static string TRA01501999114 {
            get {
                return ResourceManager.GetString("TRA01501999114", resourceCulture);
            }
        }
        
        internal static string TRA01501999115 {
            get {
                return ResourceManager.GetString("TRA01501999115", resourceCulture);
            }
        }
        
        internal static string TRA01501999116 {
            get {
                return ResourceManager.GetString("TRA01501999116", resourceCulture);
            }
        }
        
        internal static string TRA01501999117 {
            get {
                return ResourceManager.GetString("TRA01501999117", resourceCulture);
            }
        }
        
        internal static string TRA01501999118 {
            get {
                return ResourceManager.GetString("TRA01501999118", resourceCulture);
            }
        }
        
        internal static string TRA01501999119 {
            get {
                return ResourceManager.GetString("TRA01501999119", resourceCulture);
            }
        }
        
        internal static string TRA015019991191 {
            get {
                return ResourceManager.GetString("TRA015019991191", resourceCulture);
            }
        }
        
        internal static string TRA0150199911911 {
            get {
                return ResourceManager.GetString("TRA0150199911911", resourceCulture);
            }
        }
        
        internal static string TRA01501999119110 {
            get {
                return ResourceManager.GetString("TRA01501999119110", resourceCulture);
            }
        }
        
        internal static string TRA01501999119111 {
            get {
                return ResourceManager.GetString("TRA01501999119111", resourceCulture);
            }
        }
        
        internal static string TRA01501999119112 {
            get {
                return ResourceManager.GetString("TRA01501999119112", resourceCulture);
            }
        }
        
        internal static string TRA01501999119113 {
            get {
                return ResourceManager.GetString("TRA01501999119113", resourceCulture);
            }
        }
        
        internal static string TRA01501999119114 {
            get {
                return ResourceManager.GetString("TRA01501999119114", resourceCulture);
            }
        }
        
        internal static string TRA01501999119115 {
            get {
                return ResourceManager.GetString("TRA01501999119115", resourceCulture);
            }
        }
        
        internal static string TRA01501999119116 {
            get {
                return ResourceManager.GetString("TRA01501999119116", resourceCulture);
            }
        }
        
        internal static string TRA01501999119117 {
            get {
                return ResourceManager.GetString("TRA01501999119117", resourceCulture);
            }
        }
        
        internal static string TRA01501999119118 {
            get {
                return ResourceManager.GetString("TRA01501999119118", resourceCulture);
            }
        }
        
        internal static string TRA01501999119119 {
            get {
                return ResourceManager.GetString("TRA01501999119119", resourceCulture);
            }
        }
        
        internal static string TRA01501999119120 {
            get {
                return ResourceManager.GetString("TRA01501999119120", resourceCulture);
            }
        }
        
        internal static string TRA0150199911913 {
            get {
                return ResourceManager.GetString("TRA0150199911913", resourceCulture);
            }
        }
        
        internal static string TRA0150199911914 {
            get {
                return ResourceManager.GetString("TRA0150199911914", resourceCulture);
            }
        }
        
        internal static string TRA0150199911915 {
            get {
                return ResourceManager.GetString("TRA0150199911915", resourceCulture);
            }
        }
        
        internal static string TRA0150199911916 {
            get {
                return ResourceManager.GetString("TRA0150199911916", resourceCulture);
            }
        }
        
        internal static string TRA0150199911917 {
            get {
                return ResourceManager.GetString("TRA0150199911917", resourceCulture);
            }
        }
        
        internal static string TRA0150199911918 {
            get {
                return ResourceManager.GetString("TRA0150199911918", resourceCulture);
            }
        }
        
        internal static string TRA0150199911919 {
            get {
                return ResourceManager.GetString("TRA0150199911919", resourceCulture);
            }
        }
        
        internal static string TRA01501999119191 {
            get {
                return ResourceManager.GetString("TRA01501999119191", resourceCulture);
            }
        }
        
        internal static string TRA015019991191911 {
            get {
                return ResourceManager.GetString("TRA015019991191911", resourceCulture);
            }
        }
        
        internal static string TRA0150199911919110 {
            get {
                return ResourceManager.GetString("TRA0150199911919110", resourceCulture);
            }
        }
        
        internal static string TRA0150199911919111 {
            get {
                return ResourceManager.GetString("TRA0150199911919111", resourceCulture);
            }
        }
        
        internal static string TRA0150199911919112 {
            get {
                return ResourceManager.GetString("TRA0150199911919112", resourceCulture);
            }
        }
        
        internal static string TRA0150199911919113 {
            get {
                return ResourceManager.GetString("TRA0150199911919113", resourceCulture);
            }
        }
        
        internal static string TRA0150199911919114 {
            get {
                return ResourceManager.GetString("TRA0150199911919114", resourceCulture);
            }
        }
        
        internal static string TRA015019991191912 {
            get {
                return ResourceManager.GetString("TRA015019991191912", resourceCulture);
            }
        }
        
        internal static string TRA015019991191913 {
            get {
                return ResourceManager.GetString("TRA015019991191913", resourceCulture);
            }
        }
        
        internal static string TRA015019991191914 {
            get {
                return ResourceManager.GetString("TRA015019991191914", resourceCulture);
            }
        }
        
        internal static string TRA015019991191915 {
            get {
                return ResourceManager.GetString("TRA015019991191915", resourceCulture);
            }
        }
        
        internal static string TRA015019991191916 {
            get {
                return ResourceManager.GetString("TRA015019991191916", resourceCulture);
            }
        }
        
        internal static string TRA015019991191917 {
            get {
                return ResourceManager.GetString("TRA015019991191917", resourceCulture);
            }
        }
        
        internal static string TRA015019991191918 {
            get {
                return ResourceManager.GetString("TRA015019991191918", resourceCulture);
            }
        }
        
        internal static string TRA015019991191919 {
            get {
                return ResourceManager.GetString("TRA015019991191919", resourceCulture);
            }
        }
        
        internal static string TRA015020 {
            get {
                return ResourceManager.GetString("TRA015020", resourceCulture);
            }
        }
        
        internal static string TRA015021 {
            get {
                return ResourceManager.GetString("TRA015021", resourceCulture);
            }
        }
        
        internal static string TRA015022 {
            get {
                return ResourceManager.GetString("TRA015022", resourceCulture);
            }
        }
        
        internal static string TRA015023 {
            get {
                return ResourceManager.GetString("TRA015023", resourceCulture);
            }
        }
        
        internal static string TRA015024 {
            get {
                return ResourceManager.GetString("TRA015024", resourceCulture);
            }
        }
        
        internal static string TRA015025 {
            get {
                return ResourceManager.GetString("TRA015025", resourceCulture);
            }
        }
        
        internal static string TRA015026 {
            get {
                return ResourceManager.GetString("TRA015026", resourceCulture);
            }
        }
        
        internal static string TRA015027 {
            get {
                return ResourceManager.GetString("TRA015027", resourceCulture);
            }
        }
        
        internal static string TRA015028 {
            get {
                return ResourceManager.GetString("TRA015028", resourceCulture);
            }
        }
        
        internal static string TRA015029 {
            get {
                return ResourceManager.GetString("TRA015029", resourceCulture);
            }
        }
        
        internal static string TRA015030 {
            get {
                return ResourceManager.GetString("TRA015030", resourceCulture);
            }
        }
        
        internal static string TRA015031 {
            get {
                return ResourceManager.GetString("TRA015031", resourceCulture);
            }
        }
        
        internal static string TRA015032 {
            get {
                return ResourceManager.GetString("TRA015032", resourceCulture);
            }
        }
        
        internal static string TRA015033 {
            get {
                return ResourceManager.GetString("TRA015033", resourceCulture);
            }
        }
        
        internal static string TRA015035 {
            get {
                return ResourceManager.GetString("TRA015035", resourceCulture);
            }
        }
        
        internal static string TRA015036 {
            get {
                return ResourceManager.GetString("TRA015036", resourceCulture);
            }
        }
        
        internal static string TRA015037 {
            get {
                return ResourceManager.GetString("TRA015037", resourceCulture);
            }
        }
        
        internal static string TRA015038 {
            get {
                return ResourceManager.GetString("TRA015038", resourceCulture);
            }
        }
        
        internal static string TRA015039 {
            get {
                return ResourceManager.GetString("TRA015039", resourceCulture);
            }
        }
        
        internal static string TRA015040 {
            get {
                return ResourceManager.GetString("TRA015040", resourceCulture);
            }
        }
        
        internal static string TRA015041 {
            get {
                return ResourceManager.GetString("TRA015041", resourceCulture);
            }
        }
        
        internal static string TRA015042 {
            get {
                return ResourceManager.GetString("TRA015042", resourceCulture);
            }
        }
        
        internal static string TRA015043 {
            get {
                return ResourceManager.GetString("TRA015043", resourceCulture);
            }
        }
        
        internal static string TRA015044 {
            get {
                return ResourceManager.GetString("TRA015044", resourceCulture);
            }
        }
        
        internal static string TRA015045 {
            get {
                return ResourceManager.GetString("TRA015045", resourceCulture);
            }
        }
        
        internal static string TRA015046 {
            get {
                return ResourceManager.GetString("TRA015046", resourceCulture);
            }
        }
        
        internal static string TRA015047 {
            get {
                return ResourceManager.GetString("TRA015047", resourceCulture);
            }
        }
        
        internal static string TRA015048 {
            get {
                return ResourceManager.GetString("TRA015048", resourceCulture);
            }
        }
        
        internal static string TRA015049 {
            get {
                return ResourceManager.GetString("TRA015049", resourceCulture);
            }
        }
        
        internal static string TRA015050 {
            get {
                return ResourceManager.GetString("TRA015050", resourceCulture);
            }
        }
        
        internal static string TRA015051 {
            get {
                return ResourceManager.GetString("TRA015051", resourceCulture);
            }
        }
        
        internal static string TRA015052 {
            get {
                return ResourceManager.GetString("TRA015052", resourceCulture);
            }
        }
        
        internal static string TRA015053 {
            get {
                return ResourceManager.GetString("TRA015053", resourceCulture);
            }
        }
        
        internal static string TRA015054 {
            get {
                return ResourceManager.GetString("TRA015054", resourceCulture);
            }
        }
        
        internal static string TRA015055 {
            get {
                return ResourceManager.GetString("TRA015055", resourceCulture);
            }
        }
        
        internal static string TRA015056 {
            get {
                return ResourceManager.GetString("TRA015056", resourceCulture);
            }
        }
        
        internal static string TRA015057 {
            get {
                return ResourceManager.GetString("TRA015057", resourceCulture);
            }
        }
        
        internal static string TRA015058 {
            get {
                return ResourceManager.GetString("TRA015058", resourceCulture);
            }
        }
        
        internal static string TRA015059 {
            get {
                return ResourceManager.GetString("TRA015059", resourceCulture);
            }
        }
        
        internal static string TRA015060 {
            get {
                return ResourceManager.GetString("TRA015060", resourceCulture);
            }
        }
        
        internal static string TRA015061 {
            get {
                return ResourceManager.GetString("TRA015061", resourceCulture);
            }
        }
        
        internal static string TRA015062 {
            get {
                return ResourceManager.GetString("TRA015062", resourceCulture);
            }
        }
        
        internal static string TRA015064 {
            get {
                return ResourceManager.GetString("TRA015064", resourceCulture);
            }
        }
        
        internal static string TRA015065 {
            get {
                return ResourceManager.GetString("TRA015065", resourceCulture);
            }
        }
        
        internal static string TRA015066 {
            get {
                return ResourceManager.GetString("TRA015066", resourceCulture);
            }
        }
        
        internal static string TRA015067 {
            get {
                return ResourceManager.GetString("TRA015067", resourceCulture);
            }
        }
        
        internal static string TRA015068 {
            get {
                return ResourceManager.GetString("TRA015068", resourceCulture);
            }
        }
        
        internal static string TRA015069 {
            get {
                return ResourceManager.GetString("TRA015069", resourceCulture);
            }
        }
        
        internal static string TRA015070 {
            get {
                return ResourceManager.GetString("TRA015070", resourceCulture);
            }
        }
        
        internal static string TRA015071 {
            get {
                return ResourceManager.GetString("TRA015071", resourceCulture);
            }
        }
        
        internal static string TRA015072 {
            get {
                return ResourceManager.GetString("TRA015072", resourceCulture);
            }
        }
        
        internal static string TRA015073 {
            get {
                return ResourceManager.GetString("TRA015073", resourceCulture);
            }
        }
        
        internal static string TRA015074 {
            get {
                return ResourceManager.GetString("TRA015074", resourceCulture);
            }
        }
        
        internal static string TRA015075 {
            get {
                return ResourceManager.GetString("TRA015075", resourceCulture);
            }
        }
        
        internal static string TRA015076 {
            get {
                return ResourceManager.GetString("TRA015076", resourceCulture);
            }
        }
        
        internal static string TRA015077 {
            get {
                return ResourceManager.GetString("TRA015077", resourceCulture);
            }
        }
        
        internal static string TRA015078 {
            get {
                return ResourceManager.GetString("TRA015078", resourceCulture);
            }
        }
        
        internal static string TRA015079 {
            get {
                return ResourceManager.GetString("TRA015079", resourceCulture);
            }
        }
        
        internal static string TRA015080 {
            get {
                return ResourceManager.GetString("TRA015080", resourceCulture);
            }
        }
        
        internal static string TRA015081 {
            get {
                return ResourceManager.GetString("TRA015081", resourceCulture);
            }
        }
        
        internal static string TRA015082 {
            get {
                return ResourceManager.GetString("TRA015082", resourceCulture);
            }
        }
        
        internal static string TRA015089 {
            get {
                return ResourceManager.GetString("TRA015089", resourceCulture);
            }
        }
        
        internal static string TRA015090 {
            get {
                return ResourceManager.GetString("TRA015090", resourceCulture);
            }
        }
        
        internal static string TRA015091 {
            get {
                return ResourceManager.GetString("TRA015091", resourceCulture);
            }
        }
        
        internal static string TRA015092 {
            get {
                return ResourceManager.GetString("TRA015092", resourceCulture);
            }
        }
        
        internal static string TRA015093 {
            get {
                return ResourceManager.GetString("TRA015093", resourceCulture);
            }
        }
        
        internal static string TRA015094 {
            get {
                return ResourceManager.GetString("TRA015094", resourceCulture);
            }
        }
        
        internal static string TRA015095 {
            get {
                return ResourceManager.GetString("TRA015095", resourceCulture);
            }
        }
        
        internal static string TRA015096 {
            get {
                return ResourceManager.GetString("TRA015096", resourceCulture);
            }
        }
        
        internal static string TRA015097 {
            get {
                return ResourceManager.GetString("TRA015097", resourceCulture);
            }
        }
        
        internal static string TRA015098 {
            get {
                return ResourceManager.GetString("TRA015098", resourceCulture);
            }
        }
        
        internal static string TRA015099 {
            get {
                return ResourceManager.GetString("TRA015099", resourceCulture);
            }
        }
        
        internal static string TRA015100 {
            get {
                return ResourceManager.GetString("TRA015100", resourceCulture);
            }
        }
        
        internal static string TRA015101 {
            get {
                return ResourceManager.GetString("TRA015101", resourceCulture);
            }
        }
        
        internal static string TRA015102 {
            get {
                return ResourceManager.GetString("TRA015102", resourceCulture);
            }
        }
        
        internal static string TRA015103 {
            get {
                return ResourceManager.GetString("TRA015103", resourceCulture);
            }
        }
        
        internal static string TRA015104 {
            get {
                return ResourceManager.GetString("TRA015104", resourceCulture);
            }
        }
        
        internal static string TRA015105 {
            get {
                return ResourceManager.GetString("TRA015105", resourceCulture);
            }
        }
        
        internal static string TRA015106 {
            get {
                return ResourceManager.GetString("TRA015106", resourceCulture);
            }
        }
        
        internal static string TRA015107 {
            get {
                return ResourceManager.GetString("TRA015107", resourceCulture);
            }
        }
        
        internal static string TRA015108 {
            get {
                return ResourceManager.GetString("TRA015108", resourceCulture);
            }
        }
        
        internal static string TRA015109 {
            get {
                return ResourceManager.GetString("TRA015109", resourceCulture);
            }
        }
        
        internal static string TRA015110 {
            get {
                return ResourceManager.GetString("TRA015110", resourceCulture);
            }
        }
        
        internal static string TRA015111 {
            get {
                return ResourceManager.GetString("TRA015111", resourceCulture);
            }
        }
        
        internal static string TRA015112 {
            get {
                return ResourceManager.GetString("TRA015112", resourceCulture);
            }
        }
        
        internal static string TRA015113 {
            get {
                return ResourceManager.GetString("TRA015113", resourceCulture);
            }
        }
        
        internal static string TRA015114 {
            get {
                return ResourceManager.GetString("TRA015114", resourceCulture);
            }
        }
        
        internal static string TRA015115 {
            get {
                return ResourceManager.GetString("TRA015115", resourceCulture);
            }
        }
        
        internal static string TRA015116 {
            get {
                return ResourceManager.GetString("TRA015116", resourceCulture);
            }
        }
        
        internal static string TRA015117 {
            get {
                return ResourceManager.GetString("TRA015117", resourceCulture);
            }
        }
        
        internal static string TRA015118 {
            get {
                return ResourceManager.GetString("TRA015118", resourceCulture);
            }
        }
        
        internal static string TRA015119 {
            get {
                return ResourceManager.GetString("TRA015119", resourceCulture);
            }
        }
        
        internal static string TRA015120 {
            get {
                return ResourceManager.GetString("TRA015120", resourceCulture);
            }
        }
        
        internal static string TRA015121 {
            get {
                return ResourceManager.GetString("TRA015121", resourceCulture);
            }
        }
        
        internal static string TRA015122 {
            get {
                return ResourceManager.GetString("TRA015122", resourceCulture);
            }
        }
        
        internal static string TRA015123 {
            get {
                return ResourceManager.GetString("TRA015123", resourceCulture);
            }
        }
        
        internal static string TRA015124 {
            get {
                return ResourceManager.GetString("TRA015124", resourceCulture);
            }
        }
        
        internal static string TRA015125 {
            get {
                return ResourceManager.GetString("TRA015125", resourceCulture);
            }
        }
        
        internal static string TRA015126 {
            get {
                return ResourceManager.GetString("TRA015126", resourceCulture);
            }
        }
        
        internal static string TRA015127 {
            get {
                return ResourceManager.GetString("TRA015127", resourceCulture);
            }
        }
        
        internal static string TRA015128 {
            get {
                return ResourceManager.GetString("TRA015128", resourceCulture);
            }
        }
        
        internal static string TRA015129 {
            get {
                return ResourceManager.GetString("TRA015129", resourceCulture);
            }
        }
        
        internal static string TRA015130 {
            get {
                return ResourceManager.GetString("TRA015130", resourceCulture);
            }
        }
        
        internal static string TRA015131 {
            get {
                return ResourceManager.GetString("TRA015131", resourceCulture);
            }
        }
        
        internal static string TRA015132 {
            get {
                return ResourceManager.GetString("TRA015132", resourceCulture);
            }
        }
        
        internal static string TRA015133 {
            get {
                return ResourceManager.GetString("TRA015133", resourceCulture);
            }
        }
        
        internal static string TRA015135 {
            get {
                return ResourceManager.GetString("TRA015135", resourceCulture);
            }
        }
        
        internal static string TRA015136 {
            get {
                return ResourceManager.GetString("TRA015136", resourceCulture);
            }
        }
        
        internal static string TRA015137 {
            get {
                return ResourceManager.GetString("TRA015137", resourceCulture);
            }
        }
        
        internal static string TRA015138 {
            get {
                return ResourceManager.GetString("TRA015138", resourceCulture);
            }
        }
        
        internal static string TRA015139 {
            get {
                return ResourceManager.GetString("TRA015139", resourceCulture);
            }
        }
        
        internal static string TRA015140 {
            get {
                return ResourceManager.GetString("TRA015140", resourceCulture);
            }
        }
        
        internal static string TRA015141 {
            get {
                return ResourceManager.GetString("TRA015141", resourceCulture);
            }
        }
        
        internal static string TRA015142 {
            get {
                return ResourceManager.GetString("TRA015142", resourceCulture);
            }
        }
        
        internal static string TRA015143 {
            get {
                return ResourceManager.GetString("TRA015143", resourceCulture);
            }
        }
        
        internal static string TRAanmelden {
            get {
                return ResourceManager.GetString("TRAanmelden", resourceCulture);
            }
        }
        
        internal static string TRAanmeldenmijnibisnlNietMogelijk {
            get {
                return ResourceManager.GetString("TRAanmeldenmijnibisnlNietMogelijk", resourceCulture);
            }
        }
        
        internal static string TRAantal_uren {
            get {
                return ResourceManager.GetString("TRAantal_uren", resourceCulture);
            }
        }
        
        internal static string TRAanvullenGegevensAfgeslotenBegrotingNietVerstuurd {
            get {
                return ResourceManager.GetString("TRAanvullenGegevensAfgeslotenBegrotingNietVerstuurd", resourceCulture);
            }
        }
        
        internal static string TRActiverenLicentieMislukt {
            get {
                return ResourceManager.GetString("TRActiverenLicentieMislukt", resourceCulture);
            }
        }
        
        internal static string TRActualiseren {
            get {
                return ResourceManager.GetString("TRActualiseren", resourceCulture);
            }
        }
        
        internal static string TRActueel_totaal {
            get {
                return ResourceManager.GetString("TRActueel_totaal", resourceCulture);
            }
        }
        
        internal static string TRAfdrukkenAlsBrutoBgr {
            get {
                return ResourceManager.GetString("TRAfdrukkenAlsBrutoBgr", resourceCulture);
            }
        }
        
        internal static string TRAfdrukkenAlsBrutoBgrNietMogelijk {
            get {
                return ResourceManager.GetString("TRAfdrukkenAlsBrutoBgrNietMogelijk", resourceCulture);
            }
        }
        
        internal static string TRAfuncties {
            get {
                return ResourceManager.GetString("TRAfuncties", resourceCulture);
            }
        }
        
        internal static string TRAfwTotBedrag {
            get {
                return ResourceManager.GetString("TRAfwTotBedrag", resourceCulture);
            }
        }
        
        internal static string TRAlgemene_meldingen {
            get {
                return ResourceManager.GetString("TRAlgemene_meldingen", resourceCulture);
            }
        }
        
        internal static string TRAlleLicentiesInGebruik {
            get {
                return ResourceManager.GetString("TRAlleLicentiesInGebruik", resourceCulture);
            }
        }
        
        internal static string TRAlles_inklappen {
            get {
                return ResourceManager.GetString("TRAlles_inklappen", resourceCulture);
            }
        }
        
        internal static string TRAlles_uitklappen {
            get {
                return ResourceManager.GetString("TRAlles_uitklappen", resourceCulture);
            }
        }
        
        internal static string TRAmappen {
            get {
                return ResourceManager.GetString("TRAmappen", resourceCulture);
            }
        }
        
        internal static string TRAmp_Eigenschappen_Sectie {
            get {
                return ResourceManager.GetString("TRAmp_Eigenschappen_Sectie", resourceCulture);
            }
        }
        
        internal static string TRAmp_Element_verwijderen {
            get {
                return ResourceManager.GetString("TRAmp_Element_verwijderen", resourceCulture);
            }
        }
        
        internal static string TRAmp_Hernoemen {
            get {
                return ResourceManager.GetString("TRAmp_Hernoemen", resourceCulture);
            }
        }
        
        internal static string TRAmp_Kopieren {
            get {
                return ResourceManager.GetString("TRAmp_Kopieren", resourceCulture);
            }
        }
        
        internal static string TRAmp_Map_verwijderen {
            get {
                return ResourceManager.GetString("TRAmp_Map_verwijderen", resourceCulture);
            }
        }
        
        internal static string TRAmp_Nieuw {
            get {
                return ResourceManager.GetString("TRAmp_Nieuw", resourceCulture);
            }
        }
        
        internal static string TRAmp_Opmaak_Eigenschappen {
            get {
                return ResourceManager.GetString("TRAmp_Opmaak_Eigenschappen", resourceCulture);
            }
        }
        
        internal static string TRAmp_Passief {
            get {
                return ResourceManager.GetString("TRAmp_Passief", resourceCulture);
            }
        }
        
        internal static string TRAmp_Plakken {
            get {
                return ResourceManager.GetString("TRAmp_Plakken", resourceCulture);
            }
        }
        
        internal static string TRAmp_Samenvouwen {
            get {
                return ResourceManager.GetString("TRAmp_Samenvouwen", resourceCulture);
            }
        }
        
        internal static string TRAmp_Uitvouwen {
            get {
                return ResourceManager.GetString("TRAmp_Uitvouwen", resourceCulture);
            }
        }
    }
}
