out:
	mkdir -p out/bin
	mcs -t:library -r:System.Web -out:out/bin/Secure.dll src/Secure/*.cs
	cp src/Secure/*.aspx src/Secure/*.master src/Secure/Web.config stubs/login.aspx out/

run: out
	fastcgi-mono-server4 /socket=tcp:127.0.0.1:9000 /applications=/:out & lighttpd -D -f lighttpd.conf

test: out
	tests/run

.PHONY: out run test
