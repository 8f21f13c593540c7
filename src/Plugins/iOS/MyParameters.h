NSString *umengAppKey = @"";
NSString *weixinAppId = @"";
NSString *weixinAppSecret = @"";
NSString *qqAppId = @"";
NSString *qqAppSecret = @"";
NSString *shareTitle = @"";
NSString *shareUrl = @"";
NSString *adsMogokey = @"";
