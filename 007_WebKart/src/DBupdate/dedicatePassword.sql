UPDATE [@DBNAME].[dbo].[person] SET pwdp = LTRIM(RTRIM(perno)) WHERE pwdp IS NULL OR pwdp = ''
